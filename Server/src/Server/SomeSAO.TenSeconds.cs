/*
 * Remotable object whose one method logs, blocks its thread ten seconds, then logs completion.
 */
using System;
using System.Runtime.Remoting;
using System.Threading;

namespace Server
{
	[Serializable]
	public class SomeSAO : MarshalByRefObject
	{
		public void DoSomething()
		{
			Console.WriteLine("Handling request ...");
			// 10000 milliseconds keeps the serving thread busy before the completion line prints.
			Thread.Sleep(10000);
			Console.WriteLine("......Request has been Handled");
		}
	}
}
