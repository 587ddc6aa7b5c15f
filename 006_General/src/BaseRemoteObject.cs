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
	}
}
