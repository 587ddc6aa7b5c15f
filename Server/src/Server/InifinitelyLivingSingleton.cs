/*
 * Remotable object that prints a console line when constructed and when doSomething is called, and
 * never expires through remoting leases.
 */
using System;

namespace Server
{
    public class InifinitelyLivingSingleton : MarshalByRefObject
    {
        /// <summary>
        /// Returning null means no lease is created, so remoting never disconnects this object for
        /// lifetime timeout.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        public InifinitelyLivingSingleton()
        {
            Console.WriteLine("InifinitelyLivingSingleton.CTOR called");
        }

        public void doSomething()
        {
            Console.WriteLine("InifinitelyLivingSingleton.doSomething called");
        }
    }
}
