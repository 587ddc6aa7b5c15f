/*
 * Returns the identity name of the principal attached to the thread that runs each call.
 */
using System;
using System.Security.Principal;
using System.Threading;

namespace Server
{
    public partial class TestSAO : MarshalByRefObject
    {
        public string getPrincipalName()
        {
            // If the principal or its identity is null, reading the name throws.
            IPrincipal principal = Thread.CurrentPrincipal;
            return
                principal.Identity.Name;
        }
    }
}
