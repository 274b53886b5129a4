// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;

namespace Caliburn.PresentationFramework.Filters
{
    /// <summary>The action's guard is read again when one of these properties raises PropertyChanged.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class DependenciesAttribute : Attribute
    {
        public DependenciesAttribute(params string[] dependencies)
        {
            Dependencies = dependencies ?? new string[0];
        }

        public string[] Dependencies { get; private set; }
    }
}
