/*
 * Declares a delegate type for parameterless methods that return a string.
 */
using System.Collections.Concurrent;

namespace Client
{
    /// <summary>
    /// Invoking an instance calls the bound method and returns its string.
    /// </summary>
    delegate string getPrioAsync();
}
