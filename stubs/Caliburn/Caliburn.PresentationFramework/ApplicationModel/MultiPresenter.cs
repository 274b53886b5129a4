// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Shows several presenters together (Presenters, in opening order): Open adds and initializes
    /// one, and every child follows this presenter's activation, deactivation and shutdown. A
    /// child's Close shuts it down and removes it.
    /// </summary>
    public class MultiPresenter : Presenter, IPresenterParent
    {
        private readonly BindableCollection<IPresenter> presenters = new BindableCollection<IPresenter>();

        public IList<IPresenter> Presenters
        {
            get { return presenters; }
        }

        public virtual void Open(IPresenter presenter, Action<bool> completed)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            if (!presenters.Contains(presenter))
            {
                SetParent(presenter, this);
                presenters.Add(presenter);
            }
            presenter.Initialize();
            if (IsActive)
                presenter.Activate();
            Complete(completed, true);
        }

        public override bool CanShutdown()
        {
            return presenters.ToList().All(p => p.CanShutdown());
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            foreach (var presenter in presenters.ToList())
                presenter.Activate();
        }

        protected override void OnDeactivate()
        {
            foreach (var presenter in presenters.ToList())
                presenter.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnShutdown()
        {
            foreach (var presenter in presenters.ToList())
            {
                presenter.Shutdown();
                SetParent(presenter, null);
            }
            presenters.Clear();
            base.OnShutdown();
        }

        void IPresenterParent.CloseChild(IPresenter child)
        {
            if (!child.CanShutdown())
                return;
            child.Shutdown();
            presenters.Remove(child);
            SetParent(child, null);
        }
    }
}
