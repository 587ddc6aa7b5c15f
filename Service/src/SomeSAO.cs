/*
 * Remotable object whose method runs in the hosting process, so callers get only the returned
 * string while its console lines print there.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace Service
{
	public class SomeSAO : MarshalByRefObject
	{
		public string doSomething ()
		{
	    Console.WriteLine ("SomeSAO.doSomething called");
	    Console.WriteLine ("SomeSAO.doSomething returning");
	    return "SomeSAO.doSomething called";
		}
	}
}
