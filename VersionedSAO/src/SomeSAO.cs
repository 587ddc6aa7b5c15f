/*
 * Defines a remotable object whose method returns a fixed version string.
 */
using System;
using System.Runtime.Remoting;
using System.Security.Permissions;

namespace VersionedSAO
{
    /// <summary>
    /// MarshalByRefObject makes cross-domain callers use a proxy, not a copy.
    /// </summary>
    public class SomeSAO : MarshalByRefObject
    {
        public string getSAOVersion()
        {
            return "Called Version 2.0.0.1 SAO";
        }
    }
}
