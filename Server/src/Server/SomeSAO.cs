/*
 * Remotable object whose DoSomething call blocks the serving thread for five seconds.
 */
using System;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace Server
{
    public partial class SomeSAO : MarshalByRefObject
    {
	    /// <summary>
	    /// Thread.Sleep counts milliseconds, so callers wait 5000 ms.
	    /// </summary>
	    public void DoSomething() => Thread.Sleep(5000);
	}
}
