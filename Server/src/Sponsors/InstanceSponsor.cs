/*
 * Defines a serializable class whose Renewal answers any lease with zero time and whose KeepAlive
 * does nothing.
 */
using System;

namespace Sponsors {
//For using ILease class
    using System.Runtime.Remoting.Lifetime;
    using Server;

    [Serializable]
    public class InstanceSponsor : ExtendedMBRObject {

        /// <summary>
        /// The lease argument is never read; subclasses may override this.
        /// </summary>
        public virtual TimeSpan Renewal(ILease lease) {
            return TimeSpan.Zero;
        }

        public void KeepAlive() {
        }

    }
}
