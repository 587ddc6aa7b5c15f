using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace Server
{
    /// <summary>
    /// Remote clients hold a proxy, so calls run in this server process.
    /// </summary>
    class CustomerManager : MarshalByRefObject
    {
        public CustomerManager()
        {
            Console.WriteLine("CustomerManager.constructor: Object created");
        }
    }
}
