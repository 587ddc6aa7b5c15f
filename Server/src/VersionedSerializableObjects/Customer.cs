using System;

namespace VersionedSerializableObjects
{
	/// <summary>
	/// A customer passed by value between SomeSAO and its clients.
	/// </summary>
	[Serializable]
	public class Customer
	{
	}
}
