using System;

namespace Server
{
	/// <summary>
	/// Clients reach derived objects through proxies; returning null from InitializeLifetimeService
	/// means no lease, so an instance lives until the host process exits.
	/// </summary>
	[Serializable]
	public class ExtendedMBRObject: MarshalByRefObject 
	{
		// Overriding the lifetime method ensures that the
		// lease never expires.

		public override Object InitializeLifetimeService()
		{
			// Returning a null lease indicates an
			//   infinite lease time.

			return null;
		}
	}

	/// <summary>
	/// This inherits the null lease, so despite the name its lifetime matches the other two
	/// variants.
	/// </summary>
	[Serializable]
	public class DefaultLifeTimeSingleton : ExtendedMBRObject 
	{
		public void doSomething()
		{
		}
	}
	
	[Serializable]
	public class LongerLivingSingleton : ExtendedMBRObject 
	{
		public void doSomething()
		{
		}
	}
	
	[Serializable]
	public class InfinitelyLivingSingleton : ExtendedMBRObject 
	{
		public void doSomething()
		{
		}
	}
}
