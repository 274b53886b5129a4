// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
namespace Caliburn.PresentationFramework.Session
{
    /// <summary>
    /// Callers import this namespace but use nothing from it; this type only makes the namespace
    /// exist.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
