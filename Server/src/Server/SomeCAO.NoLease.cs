/*
 * Defines a serializable ExtendedMBRObject subclass whose single method does nothing.
 */
using System;

namespace Server {

    [Serializable]
    public class SomeCAO : ExtendedMBRObject {
        public void doSomething() {
        }
    }
}
