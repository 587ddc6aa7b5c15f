/*
 * Tests that share the one Server.exe of the "Server" collection. They start Client.exe and
 * EventListener.exe as separate processes and check what those processes and the server print.
 */
using General;
using Xunit;

namespace Tests
{
	[Collection("Server")]
	public class ClientTests
	{
		/// <summary>
		/// Kept so a test can also wait for lines that the server prints.
		/// </summary>
		private readonly RunningProgram server;

		public ClientTests(ServerFixture fixture) { server = fixture.Server; }

		[Fact]
		public void ClientPrintsTheServerThreadsPriority()
		{
			using (RunningProgram client = RunningProgram.Mono("Client.exe"))
			{
				client.WaitForExit();
				// The client prints the enum name of the server thread's priority.
				Assert.Contains("Priority of the server thread: Normal", client.Output);
			}
		}

		[Fact]
		public void EventListenerReceivesEachBroadcast()
		{
			using (RunningProgram listener = RunningProgram.Mono("EventListener.exe"))
			{
				// The prompt comes after the subscription, so waiting for it keeps the broadcasts
				// from arriving too early.
				listener.WaitFor("Waiting for messages");
				IBroadcaster broadcaster = ServerFixture.Get<IBroadcaster>("Broadcaster.soap");
				broadcaster.BroadcastMessage("first message");
				// Non-ASCII text checks that output stays UTF-8 from end to end.
				broadcaster.BroadcastMessage("second message: Grüße");
				listener.WaitFor("Received: first message");
				listener.WaitFor("Received: second message: Grüße");
				server.WaitFor("Will broadcast message: first message");
				server.WaitFor("Will broadcast message: second message");
			}
		}
	}
}
