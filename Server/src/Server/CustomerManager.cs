/*
 * Defines a class passed by reference across remoting boundaries that logs each construction.
 */
using System;

namespace Server
{
    // Business logic component.
    class CustomerManager : MarshalByRefObject
    {
        public CustomerManager()
        {
            Console.WriteLine("CustomerManager.constructor: Object created");
        }
    }
}
