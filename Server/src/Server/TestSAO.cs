/*
 * Remotable object that reports the priority of the thread running each call.
 */
using System;

namespace Server {

    public partial class TestSAO : MarshalByRefObject {

        public string getPriority() {
            // Returns the enum name, for example "Normal".
            return System.Threading.Thread.CurrentThread.Priority.ToString();
        }
    }
}
