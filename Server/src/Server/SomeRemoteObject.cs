/*
 * Remotable object whose one method prints a fixed console message.
 */
using System;

namespace Server
{
    /// <summary>
    /// Inheriting MarshalByRefObject makes cross-domain callers reach it through a proxy.
    /// </summary>
    internal class SomeRemoteObject : MarshalByRefObject
    {
        public void doSomething() => Console.WriteLine("SomeRemoteObject.doSomething() called");
    }
}
