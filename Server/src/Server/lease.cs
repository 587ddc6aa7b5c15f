/*
 * Defines remotable objects that opt out of lease-based lifetime, and SomeCAO inherits this
 * through its base class.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels;

namespace Server
{
   [Serializable]
   public class ExtendedMBRObject : MarshalByRefObject
   {
      public override object InitializeLifetimeService()
      {
         // Returning null means no lease is created, so the object stays reachable until its
         // application domain unloads.
         return null;
      }

      public ExtendedMBRObject()
      {
      }
   }

   [Serializable]
   public class SomeCAO : ExtendedMBRObject
   {
      public void doSomething()
      {
      }

      public SomeCAO()
      {
      }
   }
}
