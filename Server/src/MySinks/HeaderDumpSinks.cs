/*
 * Prints the transport headers of each request and response to the console and otherwise passes
 * calls through unchanged. The provider builds the sink chain: CreateSink first asks the provider
 * in Next for its sink, then wraps that sink in a new HeaderDumpSink, so sinks are linked in the
 * same order as their providers. At call time, ProcessMessage lists the request headers, forwards
 * every argument untouched to the next sink, and then lists whatever response headers that sink
 * produced. A sink with no successor ends the chain itself, returning Complete with null outputs.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace MySinks
{
	/// <summary>
	/// A sink provider which dumps the headers
	/// of messages/calls.
	/// </summary>
	public class HeaderDumpSinkProvider : IServerChannelSinkProvider
	{
		/// <summary>
		/// Successor in the provider chain; stays null unless Next is set, and then only the sink
		/// is built with no successor.
		/// </summary>
		private IServerChannelSinkProvider next = null;

		public HeaderDumpSinkProvider()
		{

		}

		/// <summary>
		/// Remoting configuration builds providers through this signature; both arguments are
		/// ignored.
		/// </summary>
		public HeaderDumpSinkProvider(System.Collections.IDictionary properties,
			System.Collections.ICollection providerData)
		{

		}

		/// <summary>
		/// Not implemented.  Returns without doing anything.
		/// </summary>
		public void GetChannelData(IChannelDataStore channelData)
		{

		}

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			Console.WriteLine("HeaderDumpSinkProvider::CreateSink()");
			IServerChannelSink nextSink = null;
			if (next != null)
			{
				Console.WriteLine("  REGISTERING ADDITIONAL SINK");
				// Each provider builds its successor's sink before its own, so the chain is
				// assembled from the far end back toward the channel.
				nextSink = next.CreateSink(channel);
			}
			else Console.WriteLine("  NO ADDITIONAL SINK");
			// A sink is returned even when nextSink is null; its ProcessMessage then handles the
			// missing successor.
			return new HeaderDumpSink(nextSink);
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

	} // class HeaderDumpSinkProvider

	public class HeaderDumpSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
	{
		private IServerChannelSink _next;
		private IDictionary _prop;

		public HeaderDumpSink(IServerChannelSink next)
		{
			_next = next;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state,
			System.Runtime.Remoting.Messaging.IMessage msg,
			ITransportHeaders headers, Stream stream)
		{
			Console.WriteLine("CALL: HeaderDumpSink::AsyncProcessResponse()");
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state,
			System.Runtime.Remoting.Messaging.IMessage msg, ITransportHeaders headers)
		{
			Console.WriteLine("CALL: HeaderDumpSink::GetResponseStream()");
			return null;
		}

		// Called when a message has to be processed
		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack,
			System.Runtime.Remoting.Messaging.IMessage requestMsg,
			ITransportHeaders requestHeaders,
			Stream requestStream, out System.Runtime.Remoting.Messaging.IMessage responseMsg,
			out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			Console.WriteLine("CALL: HeaderDumpSink::ProcessMessage()");
			if (_next != null)
			{
				// Transport header entries come back as DictionaryEntry objects, which is why each
				// one is cast before it is printed.
				IEnumerator en = requestHeaders.GetEnumerator();
				Console.WriteLine("==================== Request Headers ====================");
				while (en.MoveNext())
				{
					DictionaryEntry entry = (DictionaryEntry)en.Current;
					Console.WriteLine(String.Format("{0}: {1}", entry.Key.ToString(), entry.Value.ToString()));
				}
				Console.WriteLine("==================== End ====================");
				// The request is logged before this call because the out parameters hold the
				// response only after the next sink has returned.
				ServerProcessing result = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
				// The next sink may hand back null response headers; en stays null and the loop
				// below is skipped, leaving only the two banners.
				en = responseHeaders != null ? responseHeaders.GetEnumerator() : null;
				Console.WriteLine("==================== Response Headers ====================");
				while (en != null && en.MoveNext())
				{
					DictionaryEntry entry = (DictionaryEntry)en.Current;
					Console.WriteLine(String.Format("{0}: {1}", entry.Key.ToString(), entry.Value.ToString()));
				}
				Console.WriteLine("==================== End ====================");
				return result;
			}
			else
			{
				Console.WriteLine("-> Next doesn't exist ... ");
				responseMsg = null;
				responseHeaders = null;
				responseStream = null;
				// With no successor there is nothing to produce a reply, so processing ends here
				// with every output null.
				return ServerProcessing.Complete;
			}
		}

		// The next sink.
		public IServerChannelSink NextChannelSink
		{
			get
			{
				Console.WriteLine("CALL: HeaderDumpSink::get NextChannelSink");
				return _next;
			}
			set
			{
				Console.WriteLine("CALL: HeaderDumpSink::set NextChannelSink");
				_next = value;
			}
		}

		private string getStringFromStream(ref Stream inStream)
		{
			TextReader r = new StreamReader(inStream);
			StringBuilder sb = new StringBuilder();
			String s = r.ReadLine();
			while (s != null)
			{
				sb.Append(s).Append("\n");
				s = r.ReadLine();
			}
			string res = sb.ToString();
			Byte[] resConv = Encoding.ASCII.GetBytes(res);
			inStream = new MemoryStream(resConv);
			return res;
		}

	} // class HeaderDumpSink

} // namespace MySinks
