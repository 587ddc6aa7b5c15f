using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Serialization.Formatters;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Server.exe, started once for every test of the "Server" collection, and the test's own HTTP
	/// channel, through which the server calls back the objects that a test hands it.
	/// </summary>
	public sealed class ServerFixture : IDisposable
	{
		public readonly RunningProgram Server = RunningProgram.Mono("Server.exe");

		public ServerFixture()
		{
			Server.WaitFor("Server started");
			Hashtable properties = new Hashtable { ["port"] = 0, ["machineName"] = "localhost" };
			SoapServerFormatterSinkProvider formatter = new SoapServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
			ChannelServices.RegisterChannel(new HttpChannel(properties, new SoapClientFormatterSinkProvider(), formatter), false);
		}

		public static T Get<T>(string objectUri)
		{
			return (T)Activator.GetObject(typeof(T), "http://localhost:1234/" + objectUri);
		}

		public void Dispose() { Server.Dispose(); }
	}

	[CollectionDefinition("Server")]
	public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
