/*
 * Starts a listener process that subscribes to the server's Broadcaster and prints what it
 * receives. It opens its own HTTP channel so the server can call back into it, then keeps the
 * process alive until return is pressed.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Serialization.Formatters;
using General;

namespace EventListener
{
	class EventListener
	{
		static void Main(string[] args)
		{
			// A channel of its own, on a free port, through which the server delivers the messages.
			Hashtable properties = new Hashtable { ["port"] = 0, ["machineName"] = "localhost" };
			// Full filtering lets this channel accept the server's incoming callback calls, which
			// carry object references.
			SoapServerFormatterSinkProvider formatter = new SoapServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
			ChannelServices.RegisterChannel(new HttpChannel(properties, new SoapClientFormatterSinkProvider(), formatter), false);
			IBroadcaster bcaster = (IBroadcaster)Activator.GetObject(typeof(IBroadcaster), "http://localhost:1234/Broadcaster.soap");
			// The subscription sends the server a delegate bound to a local EventHandler.
			bcaster.MessageArrived += new MessageArrivedHandler(new EventHandler().HandleMessage);
			Console.WriteLine("Waiting for messages, press <return> to quit.");
			// The channel, and with it the subscription, works only while the process is still
			// running here.
			Console.ReadLine();
		}
	}
}
