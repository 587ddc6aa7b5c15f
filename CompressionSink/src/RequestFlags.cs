using System;
using System.Runtime.Remoting.Channels;

namespace CompressionSink {

	/// <summary>
	/// This internal class provides easy access to the request flags that are taken from the
	/// request headers, and written to the response headers.
	/// </summary>
	internal class RequestFlags {
		public bool compress;
		public bool encrypt;
		public byte[] IV;

		internal RequestFlags(bool _compress, bool _encrypt) {
			compress = _compress;
			encrypt = _encrypt;
		}

		internal RequestFlags(ITransportHeaders headers) {
			// A header counts as set only when present and exactly "yes"; a missing header or any
			// other value leaves the flag false.
			compress = (headers["X-Compress"] != null && headers["X-Compress"].Equals("yes"));
			encrypt = (headers["X-Encrypt"] != null && headers["X-Encrypt"].Equals("yes"));
			// IV stays null when the header is absent; a value that is not valid Base64 makes the
			// conversion throw.
			if (headers["X-EncryptIV"] != null) IV = Convert.FromBase64String((String)headers["X-EncryptIV"]);
		}

		public void WriteToHeaders(ITransportHeaders headers) {
			// Only true flags and a non-null IV are written, so false settings add no header at
			// all.
			if (compress) headers["X-Compress"] = "yes";
			if (encrypt) headers["X-Encrypt"] = "yes";
			if (IV != null) headers["X-EncryptIV"] = Convert.ToBase64String(IV);
		}
	}
}
