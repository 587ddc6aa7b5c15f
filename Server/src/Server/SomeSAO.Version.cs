/*
 * Gives the remotable SomeSAO class a method returning a fixed version string.
 */
using System;

namespace Server
{
    public partial class SomeSAO : MarshalByRefObject
    {
        public string getSAOVersion()
        {
            return "Calling Version 1.0.0.1 SAO";
        }
    }
}
