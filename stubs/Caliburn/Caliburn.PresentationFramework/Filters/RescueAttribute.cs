// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;

namespace Caliburn.PresentationFramework.Filters
{
    /// <summary>
    /// An exception thrown by an action is handed to the method of that name (one Exception
    /// parameter) instead of propagating. On a class it covers the actions of derived classes too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class RescueAttribute : Attribute
    {
        public RescueAttribute(string methodName)
        {
            MethodName = methodName;
        }

        public string MethodName { get; private set; }
    }
}
