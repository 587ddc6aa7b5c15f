/*
 * Checks how RequestFlags write themselves to transport headers and read themselves back,
 * including input they refuse. It also checks that Sender.exe delivers a mail to a local SMTP
 * server.
 */
using System;
using System.Runtime.Remoting.Channels;
using CompressionSink;
using Xunit;

namespace Tests
{
	public class LibraryTests
	{
		[Fact]
		public void RequestFlagsWrittenToHeadersAreReadBack()
		{
			// Both flags are set and a three-byte IV is added, so all three values must survive
			// the round trip.
			RequestFlags flags = new RequestFlags(true, true) { IV = new byte[] { 1, 2, 3 } };
			TransportHeaders headers = new TransportHeaders();
			flags.WriteToHeaders(headers);
			RequestFlags read = new RequestFlags(headers);
			Assert.True(read.compress);
			Assert.True(read.encrypt);
			Assert.Equal(new byte[] { 1, 2, 3 }, read.IV);
		}

		[Fact]
		public void RequestFlagsTakeOnlyYesAndRejectAnIVThatIsNotBase64()
		{
			TransportHeaders headers = new TransportHeaders();
			// "true" is not a value the parser accepts, so compress stays false; with no
			// X-EncryptIV header, IV stays null.
			headers["X-Compress"] = "true";
			RequestFlags read = new RequestFlags(headers);
			Assert.False(read.compress);
			Assert.False(read.encrypt);
			Assert.Null(read.IV);
			headers["X-EncryptIV"] = "not base64!";
			// The IV is decoded in the constructor, so a malformed header fails at construction.
			Assert.Throws<FormatException>(() => new RequestFlags(headers));
		}

		[Fact]
		public void SenderDeliversItsMail()
		{
			// Python's -u switch turns off buffering, so each line the SMTP server prints reaches
			// WaitFor at once.
			using (RunningProgram smtp = new RunningProgram("/usr/bin/python3", "-u -m aiosmtpd -n -d -l localhost:25"))
			{
				smtp.WaitFor("Server is listening");
				using (RunningProgram sender = RunningProgram.Mono("Sender.exe"))
					sender.WaitForExit();
				// WaitFor returns everything printed so far, which includes the whole received
				// message.
				string mail = smtp.WaitFor("END MESSAGE");
				Assert.Contains("To: <server_1@localhost>", mail);
				Assert.Contains("Subject: REQUEST: 4711", mail);
				Assert.Contains("Hello World!", mail);
			}
		}
	}
}
