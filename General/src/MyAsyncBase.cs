/*
 * Abstract base whose subclasses, via MarshalByRefObject, are reached across application domains
 * through proxies rather than copies.
 */
using System;

namespace General
{
    public abstract class MyAsyncBase : MarshalByRefObject
    {
        protected MyAsyncBase()
            : base()
        {
        }
    }
}
