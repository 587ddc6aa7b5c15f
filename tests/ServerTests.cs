/*
 * Calls each object that Server.exe hosts over HTTP, through the shared fixture. Most tests check
 * return values; the others check what the server prints. Callbacks to objects made in the test
 * reach the test through the fixture's own channel.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting.Activation;
using General;
using Server;
using Xunit;

namespace Tests
{
	[Collection("Server")]
	public class ServerTests
	{
		private readonly RunningProgram server;

		public ServerTests(ServerFixture fixture) { server = fixture.Server; }

		[Fact]
		public void EachCallShowsThroughAllThreeSinks()
		{
			// Within one call, the server prints the request and response headers, the SOAP
			// envelope and the message properties.
			ServerFixture.Get<SomeRemoteObject>("SomeRemoteObject.soap").doSomething();
			string output = server.WaitFor("SomeRemoteObject.doSomething() called");
			Assert.Contains("==================== Request Headers ====================", output);
			Assert.Contains("==================== Response Headers ====================", output);
			Assert.Contains("SOAPAction: \"http://schemas.microsoft.com/clr/nsassem/Server.SomeRemoteObject/Server#doSomething\"", output);
			Assert.Contains("<SOAP-ENV:Envelope", output);
			Assert.Contains("__MethodName: doSomething", output);
			// doSomething returns nothing, so __Return is printed with an empty value.
			Assert.Contains("__Return: \n", output.Replace("\r", ""));
		}

		[Fact]
		public void TestSAOAnswersFromTheServerThread()
		{
			Assert.Equal("Normal", ServerFixture.Get<TestSAO>("TestSAO.soap").getPriority());
			string name = ServerFixture.Get<TestSAO>("TestSAO.soap").getPrincipalName();
			Assert.NotNull(name);
			// Two different TestSAO types, under two URIs, must report the same principal.
			Assert.Equal(name, ServerFixture.Get<Service.TestSAO>("Service.TestSAO.soap").GetPrincipalName());
		}

		[Fact]
		public void SomeSAOAnswersAndBlocksItsCaller()
		{
			SomeSAO sao = ServerFixture.Get<SomeSAO>("SomeSAO.soap");
			Assert.Equal("Calling Version 1.0.0.1 SAO", sao.getSAOVersion());
			// Before doSomeThing has been sent a Customer, getCustomer returns null.
			Assert.Null(sao.getCustomer());
			sao.doSomeThing(new VersionedSerializableObjects.Customer());
			Stopwatch watch = Stopwatch.StartNew();
			sao.DoSomething();
			// DoSomething holds its caller for about five seconds. The upper bound leaves room for
			// slow scheduling.
			Assert.InRange(watch.ElapsedMilliseconds, 4900, 9000);
		}

		[Fact]
		public void ClientActivatedObjectsAreCreatedOnTheServer()
		{
			// UrlAttribute makes CreateInstance create the object on the server at that address
			// instead of locally.
			object[] url = { new UrlAttribute("http://localhost:1234") };
			((SomeCAO)Activator.CreateInstance(typeof(SomeCAO), null, url)).doSomething();
			server.WaitFor("Creating Version 1.0.1.1 CAO");
			server.WaitFor("Calling Version 1.0.1.1 CAO");
			Activator.CreateInstance(typeof(CustomerManager), null, url);
			server.WaitFor("CustomerManager.constructor: Object created");
		}

		[Fact]
		public void SingletonsAnswer()
		{
			// The two similar spellings are separate URIs, each registered on the server.
			ServerFixture.Get<InifinitelyLivingSingleton>("InifinitelyLivingSingleton.soap").doSomething();
			server.WaitFor("InifinitelyLivingSingleton.doSomething called");
			ServerFixture.Get<DefaultLifeTimeSingleton>("DefaultLifeTimeSingleton.soap").doSomething();
			ServerFixture.Get<LongerLivingSingleton>("LongerLivingSingleton.soap").doSomething();
			ServerFixture.Get<InfinitelyLivingSingleton>("InfinitelyLivingSingleton.soap").doSomething();
		}

		[Fact]
		public void WorkerObjectChangesTheClientsObject()
		{
			// mine lives in the test process and is passed by reference. The server reads 42 from
			// it and then sets 70 through a call back over the fixture's channel.
			MyRemoteObject mine = new MyRemoteObject();
			mine.setValue(42);
			ServerFixture.Get<BaseWorkerObject>("MyWorkerObject.soap").doSomething(mine);
			server.WaitFor("current value of the remote obj.; 42");
			Assert.Equal(70, mine.getValue());
		}

		[Fact]
		public void ServiceAndVersionedSAOAnswer()
		{
			Assert.Equal("SomeSAO.doSomething called", ServerFixture.Get<Service.SomeSAO>("Service.SomeSAO.soap").doSomething());
			// Two types named SomeSAO in different namespaces each answer from their own URI.
			Assert.Equal("Called Version 2.0.0.1 SAO", ServerFixture.Get<VersionedSAO.SomeSAO>("VersionedSAO.SomeSAO.soap").getSAOVersion());
		}
	}
}
