using System;

namespace General
{
	/// <summary>
	/// Abstract base class for remote .NET objects.
	/// </summary>
	public abstract class BaseRemoteObject : MarshalByRefObject
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected BaseRemoteObject() 
		{
		}

		public abstract int getValue();
		public abstract void setValue(int newval);
	}
}
