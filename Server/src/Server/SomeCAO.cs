/*
 * Writes a console line when an instance is created and when doSomething is called.
 */
using System;

namespace Server
{

  /// <summary>
  /// Deriving from MarshalByRefObject means callers in another application domain reach this object
  /// through a proxy rather than a copy.
  /// </summary>
  public class SomeCAO: MarshalByRefObject
  {
    public SomeCAO()
    {
      Console.WriteLine("Creating Version 1.0.1.1 CAO");
    }

    public void doSomething()
    {
      Console.WriteLine("Calling Version 1.0.1.1 CAO");
    }
  }
}
