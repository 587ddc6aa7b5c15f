/*
 * Exposes a remotable object: when BroadcastMessage is called, it logs the message to the console
 * and then raises MessageArrived with it. Remote clients hold it by reference, and it never
 * expires.
 */
using System;
using General;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;


namespace Server
{
    public class Broadcaster : MarshalByRefObject, IBroadcaster
    {
        public event MessageArrivedHandler MessageArrived;
        
        public void BroadcastMessage(string msg)
        {
             Console.WriteLine("Will broadcast message: {0}", msg);
             // Copying the event into a local first means a subscriber removed after the null
             // check cannot cause a null reference on the call.
             MessageArrivedHandler handler = MessageArrived;
             if (handler != null)
                 handler(msg);
        }
        public override Object InitializeLifetimeService()
        {
             // Called to obtain a lifetime service object.
             // Returning null creates an infinite lifetime.
             return null;
        }
    }
}
