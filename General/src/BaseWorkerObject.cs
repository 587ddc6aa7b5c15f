using System;

namespace General
{
	/// <summary>
	/// Abstract base class for Worker objects.
	/// </summary>
	public abstract class BaseWorkerObject : MarshalByRefObject
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected BaseWorkerObject() 
		{
		}

		public abstract void doSomething(BaseRemoteObject usethis);
	}
}
