// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;

namespace Caliburn.PresentationFramework.Actions
{
    /// <summary>
    /// The action runs off the UI thread. With BlockInteraction, the other actions of the same
    /// view model (and this one) are refused until it returns, so a second click can't start it
    /// again. See <see cref="ActionExecutor"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class AsyncActionAttribute : Attribute
    {
        public bool BlockInteraction { get; set; }
    }
}
