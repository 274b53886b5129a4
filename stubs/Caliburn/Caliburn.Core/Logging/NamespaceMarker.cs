// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
namespace Caliburn.Core.Logging
{
    /// <summary>
    /// Callers import this namespace but use nothing from it (their loggers are Common.Logging's);
    /// this type only makes the namespace exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
