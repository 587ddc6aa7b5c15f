/*
 * Defines a class reached remotely through a proxy, whose doSomething method does nothing.
 */
using System;
using System.Runtime.Remoting;

namespace Server {
  [Serializable]
  public class SomeCAO : MarshalByRefObject {
    /// <summary>
    /// Calls return at once without reading or changing state.
    /// </summary>
    public void doSomething() {
    }
  }
}
