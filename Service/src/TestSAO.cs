/*
 * Returns the identity name of the principal attached to the thread running the call.
 */
using System;

namespace Service
{
	/// <summary>
	/// As a MarshalByRefObject, it is reached through a proxy from other application domains.
	/// </summary>
	public class TestSAO : MarshalByRefObject
	{
		public string GetPrincipalName() 
		{
			System.Security.Principal.IPrincipal principal = System.Threading.Thread.CurrentPrincipal;
			return principal.Identity.Name;
		}
	}
}
