// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// A screen with a lifecycle: Initialize (once, until shut down), Activate, Deactivate,
    /// Shutdown; CanShutdown lets it refuse to close.
    /// </summary>
    public interface IPresenter
    {
        string DisplayName { get; set; }

        void Initialize();

        void Activate();

        void Deactivate();

        bool CanShutdown();

        void Shutdown();
    }

    /// <summary>A presenter that holds others: a child's Close comes here.</summary>
    internal interface IPresenterParent
    {
        void CloseChild(IPresenter child);
    }
}
