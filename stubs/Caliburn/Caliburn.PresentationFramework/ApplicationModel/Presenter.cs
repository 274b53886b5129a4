// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using Caliburn.Core;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Lifecycle of a screen. Initialize runs OnInitialize once (again only after a Shutdown);
    /// Activate initializes first if needed, then runs OnActivate each time the presenter goes
    /// from inactive to active; Deactivate runs OnDeactivate when it was active; Shutdown
    /// deactivates, runs OnShutdown and leaves the presenter uninitialized. Close removes it from
    /// the presenter that opened it (which shuts it down), or shuts it down when it has none.
    /// </summary>
    public class Presenter : PropertyChangedBase, IPresenter
    {
        private string displayName;

        public string DisplayName
        {
            get { return displayName; }
            set
            {
                displayName = value;
                NotifyOfPropertyChange("DisplayName");
            }
        }

        public bool IsInitialized { get; private set; }

        public bool IsActive { get; private set; }

        /// <summary>The presenter that opened this one, if any.</summary>
        internal IPresenterParent Parent { get; set; }

        public virtual void Initialize()
        {
            if (IsInitialized)
                return;
            OnInitialize();
            IsInitialized = true;
        }

        public virtual void Activate()
        {
            if (!IsInitialized)
                Initialize();
            if (IsActive)
                return;
            OnActivate();
            IsActive = true;
        }

        public virtual void Deactivate()
        {
            if (!IsActive)
                return;
            OnDeactivate();
            IsActive = false;
        }

        public virtual bool CanShutdown()
        {
            return true;
        }

        public virtual void Shutdown()
        {
            if (!IsInitialized)
                return;
            if (IsActive)
                Deactivate();
            OnShutdown();
            IsInitialized = false;
        }

        public virtual void Close()
        {
            var parent = Parent;
            if (parent != null)
                parent.CloseChild(this);
            else if (CanShutdown())
                Shutdown();
        }

        /// <summary>Called by the binder once the view bound to this presenter is loaded.</summary>
        public virtual void ViewLoaded(object view, object context)
        {
        }

        protected virtual void OnInitialize()
        {
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        protected virtual void OnShutdown()
        {
        }

        internal static void SetParent(IPresenter presenter, IPresenterParent parent)
        {
            var child = presenter as Presenter;
            if (child != null)
                child.Parent = parent;
        }

        internal static void Complete(Action<bool> completed, bool success)
        {
            if (completed != null)
                completed(success);
        }
    }
}
