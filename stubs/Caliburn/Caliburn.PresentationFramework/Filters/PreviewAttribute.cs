// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;

namespace Caliburn.PresentationFramework.Filters
{
    /// <summary>
    /// Guard of an action: the bool property (or parameterless bool method) of that name on the
    /// same object. While it is false the action is not executed and its control is disabled.
    /// Only actions run through the framework are guarded; a direct C# call is not.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class PreviewAttribute : Attribute
    {
        public PreviewAttribute(string guardName)
        {
            GuardName = guardName;
        }

        public string GuardName { get; private set; }
    }
}
