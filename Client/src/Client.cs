using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using Server;

namespace Client
{
	class Client
	{
		static void Main(string[] args)
		{
			ChannelServices.RegisterChannel(new HttpClientChannel(), false);
			TestSAO obj = (TestSAO)Activator.GetObject(typeof(TestSAO), "http://localhost:1234/TestSAO.soap");
			// The call runs on a pool thread while this one waits for its result.
			getPrioAsync prio = new getPrioAsync(obj.getPriority);
			IAsyncResult ar = prio.BeginInvoke(null, null);
			ar.AsyncWaitHandle.WaitOne();
			Console.WriteLine("Priority of the server thread: {0}", prio.EndInvoke(ar));
		}
	}
}
