using System;
using System.Text;
using System.IO;
using System.Runtime.Remoting.Channels;

namespace MySinks
{
	/// <summary>
	/// A sink provider which dumps the content
	/// payloads of messages.
	/// </summary>
	public class ContentDumpSinkProvider : IServerChannelSinkProvider
	{
		/// <summary>
		/// Provider that follows this one in the chain; each created sink wraps the sink built by
		/// it.
		/// </summary>
		private IServerChannelSinkProvider next = null;

		public ContentDumpSinkProvider()
		{
		}

		public ContentDumpSinkProvider(System.Collections.IDictionary properties,
			System.Collections.ICollection providerData)
		{

		}

		/// <summary>
		/// Not implemented.  Returns without doing anything.
		/// </summary>
		public void GetChannelData(IChannelDataStore channelData)
		{

		}

		/// <summary>
		/// Builds the downstream sink first so the new sink can forward to it; with no next
		/// provider the sink has nothing to forward to and ends every call itself.
		/// </summary>
		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			Console.WriteLine("ContentDumpSinkProvider::CreateSink()");
			IServerChannelSink nextSink = null;
			if (next != null)
			{
				Console.WriteLine("  REGISTERING ADDITIONAL SINK");
				nextSink = next.CreateSink(channel);
			}
			else Console.WriteLine("  NO ADDITIONAL SINK");
			return new ContentDumpSink(nextSink);
		}

		public IServerChannelSinkProvider Next
		{
			get
			{
				return this.next;
			}

			set
			{
				this.next = value;
			}
		}

	} // class ContentDumpSinkProvider

	/// <summary>
	/// Server channel sink that prints the request and response payloads as text while passing the
	/// call through to the next sink unchanged in order.
	/// </summary>
	public class ContentDumpSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
	{
		private IServerChannelSink _next;
		private System.Collections.IDictionary _prop;

		public ContentDumpSink(IServerChannelSink next)
		{
			_next = next;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state,
										 System.Runtime.Remoting.Messaging.IMessage msg,
										 ITransportHeaders headers, Stream stream)
		{
			Console.WriteLine("CALL: ContentDumpSink::AsyncProcessResponse()");
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state,
			System.Runtime.Remoting.Messaging.IMessage msg, ITransportHeaders headers)
		{
			Console.WriteLine("CALL: ContentDumpSink::GetResponseStream()");
			return null;
		}

		// Called when a message has to be processed
		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack,
			System.Runtime.Remoting.Messaging.IMessage requestMsg,
			ITransportHeaders requestHeaders,
			Stream requestStream, out System.Runtime.Remoting.Messaging.IMessage responseMsg,
			out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			Console.WriteLine("CALL: ContentDumpSink::ProcessMessage()");
			if (_next != null)
			{
				// Reading consumes the request stream, so the helper swaps in a fresh MemoryStream
				// holding the same bytes; the next sink must get that replacement, which is why the read
				// happens before the call and the argument is passed by ref.
				String s = this.getStringFromStream(ref requestStream);
				Console.WriteLine("==================== Request ====================");
				Console.WriteLine(s);
				Console.WriteLine("==================== End Request ====================");
				// The next sink fills all three out parameters; the response stream may come back
				// null, for example when the call is handled asynchronously.
				ServerProcessing result = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
				// The response stream is consumed and replaced in the same way, so the caller
				// receives the rebuilt copy rather than the drained original.
				s = responseStream != null ? this.getStringFromStream(ref responseStream) : null;
				Console.WriteLine("==================== Response ====================");
				Console.WriteLine(s);
				Console.WriteLine("==================== End Response ====================");
				return result;
			}
			else
			{
				Console.WriteLine("-> Next doesn't exist ... ");
				// With no next sink the call ends here: all out parameters are null and Complete
				// is reported, so the channel gets an empty reply.
				responseMsg = null;
				responseHeaders = null;
				responseStream = null;
				return ServerProcessing.Complete;
			}
		}

		// The next sink.
		public IServerChannelSink NextChannelSink
		{
			get
			{
				Console.WriteLine("CALL: ContentDumpSink::get NextChannelSink");
				return _next;
			}
			set
			{
				Console.WriteLine("CALL: ContentDumpSink::set NextChannelSink");
				_next = value;
			}
		}

		/// <summary>
		/// Reads the stream to its end line by line, returns the text, and points the reference at
		/// a new stream holding the same bytes, so the next reader gets the payload unchanged.
		/// </summary>
		private string getStringFromStream(ref Stream inStream)
		{
			MemoryStream copy = new MemoryStream();
			inStream.CopyTo(copy);
			copy.Position = 0;
			TextReader r = new StreamReader(copy);
			StringBuilder sb = new StringBuilder();
			String s = r.ReadLine();
			while (s != null)
			{
				sb.Append(s).Append("\n");
				s = r.ReadLine();
			}
			string res = sb.ToString();
			copy.Position = 0;
			inStream = copy;
			return res;
		}

	} // class ContentDumpSink

} // namespace MySinks
