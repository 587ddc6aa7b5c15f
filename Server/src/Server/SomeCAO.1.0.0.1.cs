/*
 * Remotable object that writes a version-tagged console line when created and on each call.
 */
using System;

namespace Server
{
    /// <summary>
    /// MarshalByRefObject lets other application domains call this instance through a proxy.
    /// </summary>
    public class SomeCAO : MarshalByRefObject
    {
        public SomeCAO() { Console.WriteLine("Creating Version 1.0.0.1 CAO"); }
        public void doSomething() { Console.WriteLine("Calling Version 1.0.0.1 CAO"); }
    } 
}
