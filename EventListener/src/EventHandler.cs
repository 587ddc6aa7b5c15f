/*
 * Prints each message passed in through a remote reference to the console.
 */
using System;

namespace EventListener
{
    using System;

    public class EventHandler : MarshalByRefObject
    {
        public void HandleMessage(String msg) => Console.WriteLine("Received: {0}", msg);

        /// <summary>
        /// A null lease keeps this remotely referenced object alive with no expiry.
        /// </summary>
        public override Object InitializeLifetimeService() => null;
    }
}
