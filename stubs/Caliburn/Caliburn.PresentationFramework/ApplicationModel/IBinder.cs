// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>Joins a view to its view model.</summary>
    public interface IBinder
    {
        void Bind(object viewModel, object view, object context);
    }
}
