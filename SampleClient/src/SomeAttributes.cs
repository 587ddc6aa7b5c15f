using System;

namespace SomeAttributes
{
	/// <summary>
	/// Marks a field whose string values the Checkable context checks on each assignment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class CheckAttribute : Attribute
	{
		public int MaxLength;
	}
}
