using System;

namespace Server {

    [Serializable]
    public class ExtendedMBRObject : MarshalByRefObject {
        /// <summary>
        /// Returning null gives this object no lease, so it stays alive until its AppDomain
        /// unloads.
        /// </summary>
        override public Object InitializeLifetimeService() { return null; }
    }
}
