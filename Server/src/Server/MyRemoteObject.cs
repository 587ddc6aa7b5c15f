/*
 * Stores one integer that remote callers write with setValue and read back with getValue, which
 * override the base remote object's methods; the SOAP attributes fix the XML namespaces and
 * actions these calls use.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Serialization.Formatters;

namespace Server
{
	[Serializable]
	[SoapTypeAttribute(XmlNamespace="http://schemas.microsoft.com/clr/nsassem/Server/Server%2C%20Version%3D1.0.701.21741%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull", XmlTypeNamespace="http://schemas.microsoft.com/clr/nsassem/Server/Server%2C%20Version%3D1.0.701.21741%2C%20Culture%3Dneutral%2C%20PublicKeyToken%3Dnull")]
	public class MyRemoteObject: General.BaseRemoteObject
	{	
		/// <summary>
		/// Starts at zero; each setValue overwrites it, so getValue returns the latest value
		/// stored.
		/// </summary>
		private int value;

		[SoapMethodAttribute(SoapAction="http://schemas.microsoft.com/clr/nsassem/Server.MyRemoteObject/Server#setValue")]
		public override void setValue(int newval)
		{
			value = newval;
		}
		[SoapMethodAttribute(SoapAction="http://schemas.microsoft.com/clr/nsassem/Server.MyRemoteObject/Server#getValue")]
		public override int getValue()
		{
			return value;
		}
		public MyRemoteObject()
		{}
	}	
}
