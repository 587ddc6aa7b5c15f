/*
 * Prints the parsed message object of each request and response, one property per line, while
 * relaying calls unchanged through a server channel sink chain. The provider's CreateSink gets the
 * sink of the provider in Next first, then wraps it in a new MessageDumpSink. ProcessMessage dumps
 * the request message's properties, forwards all arguments to the next sink, and then dumps the
 * response message that sink returned. Either message may be null, and in that case a notice is
 * printed in place of its properties. Without a next sink, the call completes here with null
 * outputs.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace MySinks
{
	/// <summary>
	/// A sink provider which dumps the message object
	/// of messages/calls.
	/// </summary>
	public class MessageDumpSinkProvider : IServerChannelSinkProvider
	{
		/// <summary>
		/// Successor provider; null unless Next is set, and in that case the created sink has no
		/// successor.
		/// </summary>
		private IServerChannelSinkProvider next = null;

		public MessageDumpSinkProvider()
		{

		}

		/// <summary>
		/// Remoting configuration creates providers through this signature; properties and provider
		/// data are not used.
		/// </summary>
		public MessageDumpSinkProvider(System.Collections.IDictionary properties,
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
			Console.WriteLine("MessageDumpSinkProvider::CreateSink()");
			IServerChannelSink nextSink = null;
			if (next != null)
			{
				Console.WriteLine("  REGISTERING ADDITIONAL SINK");
				// The successor's sink is built first so that this sink can hold a reference to it
				// from construction.
				nextSink = next.CreateSink(channel);
			}
			else Console.WriteLine("  NO ADDITIONAL SINK");
			return new MessageDumpSink(nextSink);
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

	} // class MessageDumpSinkProvider

	public class MessageDumpSink : BaseChannelObjectWithProperties, IServerChannelSink, IChannelSinkBase
	{
		private IServerChannelSink _next;
		private IDictionary _prop;

		public MessageDumpSink(IServerChannelSink next)
		{
			_next = next;
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state,
			System.Runtime.Remoting.Messaging.IMessage msg,
			ITransportHeaders headers, Stream stream)
		{
			Console.WriteLine("CALL: MessageDumpSink::AsyncProcessResponse()");
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state,
			System.Runtime.Remoting.Messaging.IMessage msg, ITransportHeaders headers)
		{
			Console.WriteLine("CALL: MessageDumpSink::GetResponseStream()");
			return null;
		}

		// Called when a message has to be processed
		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack,
			System.Runtime.Remoting.Messaging.IMessage requestMsg,
			ITransportHeaders requestHeaders,
			Stream requestStream, out System.Runtime.Remoting.Messaging.IMessage responseMsg,
			out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			Console.WriteLine("CALL: MessageDumpSink::ProcessMessage()");
			// All logging happens only when a successor exists; otherwise the else branch answers
			// without printing any message.
			if (_next != null)
			{
				IDictionaryEnumerator en;
				Console.WriteLine("==================== Request Message ====================");
				// A null request message means no message object has been parsed at this point in
				// the chain, so only a notice is printed.
				if (requestMsg != null)
				{
					// IDictionaryEnumerator exposes Key and Value directly, so no DictionaryEntry
					// cast is needed here.
					en = requestMsg.Properties.GetEnumerator();
					while (en.MoveNext())
					{
						// A null value, such as a void method's __Return, prints as empty.
						Console.WriteLine(String.Format("{0}: {1}", en.Key, en.Value));
					}
				}
				else
					Console.WriteLine("Does not yet exist in parsed form.");
				Console.WriteLine("==================== End ====================");
				
				// Request logging must come first, because responseMsg and the other outputs are
				// filled only by this call.
				ServerProcessing result = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
				                                               out responseMsg, out responseHeaders, out responseStream);
				
				Console.WriteLine("==================== Response Message ====================");
				// A null response message gets the same notice as a null request message, and
				// nothing is enumerated.
				if (responseMsg != null)
				{
					en = responseMsg.Properties.GetEnumerator();
					while (en.MoveNext())
					{
						Console.WriteLine(String.Format("{0}: {1}", en.Key, en.Value));
					}
					Console.WriteLine("==================== End ====================");
				}
				else
					Console.WriteLine("Does not yet exist in parsed form.");
				return result;
			}
			else
			{
				Console.WriteLine("-> Next doesn't exist ... ");
				responseMsg = null;
				responseHeaders = null;
				responseStream = null;
				// Complete with null message, headers and stream tells the caller that no reply
				// content was produced.
				return ServerProcessing.Complete;
			}
		}

		// The next sink.
		public IServerChannelSink NextChannelSink
		{
			get
			{
				Console.WriteLine("CALL: MessageDumpSink::get NextChannelSink");
				return _next;
			}
			set
			{
				Console.WriteLine("CALL: MessageDumpSink::set NextChannelSink");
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

	} // class MessageDumpSink

} // namespace MySinks
