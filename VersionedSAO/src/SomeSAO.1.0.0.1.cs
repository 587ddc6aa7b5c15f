/*
 * Remotable object whose single method returns a fixed version string.
 */
using System;

namespace VersionedSAO {
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in other application domains reach this object
    /// through a proxy.
    /// </summary>
    public class SomeSAO : MarshalByRefObject{
        public string getSAOVersion(){
            return "Called Version 1.0.0.1 SAO";
        }
    }

}
