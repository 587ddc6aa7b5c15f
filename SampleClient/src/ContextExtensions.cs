using System;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using SomeAttributes;

namespace ContextExtensions
{
	/// <summary>
	/// Puts each instance of the marked class into a context of its own, where a CheckSink checks
	/// every field assignment that comes from outside.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class CheckableAttribute : ContextAttribute, IContributeObjectSink
	{
		public CheckableAttribute() : base("Checkable") { }

		public override bool IsContextOK(Context ctx, IConstructionCallMessage msg)
		{
			return false;
		}

		public IMessageSink GetObjectSink(MarshalByRefObject obj, IMessageSink nextSink)
		{
			return new CheckSink(obj, nextSink);
		}
	}

	/// <summary>
	/// Answers a field assignment (the FieldSetter message: type name, field name, value) with a
	/// CheckException when the value is a string longer than the field's [Check] MaxLength; every
	/// other message passes on unchanged.
	/// </summary>
	public class CheckSink : IMessageSink
	{
		private readonly MarshalByRefObject target;
		private readonly IMessageSink next;

		public CheckSink(MarshalByRefObject target, IMessageSink next)
		{
			this.target = target;
			this.next = next;
		}

		public IMessage SyncProcessMessage(IMessage msg)
		{
			IMethodCallMessage call = msg as IMethodCallMessage;
			if (call != null && call.MethodName == "FieldSetter")
			{
				FieldInfo field = target.GetType().GetField((string)call.GetArg(1));
				CheckAttribute check = (CheckAttribute)Attribute.GetCustomAttribute(field, typeof(CheckAttribute));
				string value = call.GetArg(2) as string;
				if (check != null && value != null && value.Length > check.MaxLength)
					return new ReturnMessage(new CheckException(String.Format(
						"{0} may hold at most {1} characters", field.Name, check.MaxLength)), call);
			}
			return next.SyncProcessMessage(msg);
		}

		public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
		{
			return next.AsyncProcessMessage(msg, replySink);
		}

		public IMessageSink NextSink { get { return next; } }
	}

	public class CheckException : Exception
	{
		public CheckException(string message) : base(message) { }
	}
}
