// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Shows one presenter at a time. Open shuts the current one down (unless it refuses), then
    /// initializes the new one, makes it current and activates it when this manager is active. The
    /// current presenter follows this manager's activation, deactivation and shutdown.
    /// </summary>
    public class PresenterManager : Presenter, IPresenterParent
    {
        private IPresenter currentPresenter;

        public IPresenter CurrentPresenter
        {
            get { return currentPresenter; }
            private set
            {
                currentPresenter = value;
                NotifyOfPropertyChange("CurrentPresenter");
            }
        }

        public virtual void Open(IPresenter presenter, Action<bool> completed)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            if (!ReferenceEquals(presenter, currentPresenter))
            {
                var previous = currentPresenter;
                if (previous != null)
                {
                    if (!previous.CanShutdown())
                    {
                        Complete(completed, false);
                        return;
                    }
                    previous.Shutdown();
                    SetParent(previous, null);
                }

                SetParent(presenter, this);
                presenter.Initialize();
                CurrentPresenter = presenter;
            }

            if (IsActive)
                presenter.Activate();
            Complete(completed, true);
        }

        public override bool CanShutdown()
        {
            return currentPresenter == null || currentPresenter.CanShutdown();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            if (currentPresenter != null)
                currentPresenter.Activate();
        }

        protected override void OnDeactivate()
        {
            if (currentPresenter != null)
                currentPresenter.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnShutdown()
        {
            var presenter = currentPresenter;
            if (presenter != null)
            {
                presenter.Shutdown();
                SetParent(presenter, null);
                CurrentPresenter = null;
            }
            base.OnShutdown();
        }

        void IPresenterParent.CloseChild(IPresenter child)
        {
            if (!child.CanShutdown())
                return;
            child.Shutdown();
            SetParent(child, null);
            if (ReferenceEquals(child, currentPresenter))
                CurrentPresenter = null;
        }
    }
}
