/*
 * A context-bound customer record whose Address field carries a MaxLength=10 check attribute.
 */
using System;
using ContextExtensions;
using SomeAttributes;

namespace SampleClient
{
    [Checkable]
    public class Customer : System.ContextBoundObject
    {
        public string Name;
        public string Firstname;
        [Check (MaxLength=10)]
        public string Address;
    }
}
