using System;
using System.Runtime.Remoting;

namespace Server
{
	/// <summary>
	/// Hosts every remote class that Server.exe.config registers, until <return> is pressed.
	/// </summary>
	class ServerStartup
	{
		static void Main(string[] args)
		{
			RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);
			Console.WriteLine("ServerStartup.Main(): Server started, press <return> to quit.");
			Console.ReadLine();
		}
	}
}
