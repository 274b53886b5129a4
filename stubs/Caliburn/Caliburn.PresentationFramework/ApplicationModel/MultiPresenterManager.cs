// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Caliburn.PresentationFramework.ApplicationModel
{
    /// <summary>
    /// Holds several open presenters (Presenters, in opening order), one of them current. Open
    /// adds the presenter if needed, initializes it and makes it current; while this manager is
    /// active the current presenter is the active one. A child's Close shuts it down and removes
    /// it; removing it from Presenters directly does not shut it down. Shutting this manager down
    /// shuts every child down and empties Presenters.
    /// </summary>
    public class MultiPresenterManager : Presenter, IPresenterParent
    {
        private readonly BindableCollection<IPresenter> presenters = new BindableCollection<IPresenter>();
        private IPresenter currentPresenter;

        public MultiPresenterManager()
        {
            presenters.CollectionChanged += OnPresentersChanged;
        }

        public IList<IPresenter> Presenters
        {
            get { return presenters; }
        }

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

            if (!presenters.Contains(presenter))
            {
                SetParent(presenter, this);
                presenters.Add(presenter);
            }
            presenter.Initialize();

            if (!ReferenceEquals(presenter, currentPresenter))
            {
                if (IsActive && currentPresenter != null)
                    currentPresenter.Deactivate();
                CurrentPresenter = presenter;
            }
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

        /// <summary>When the current presenter leaves the list, the last one left becomes current.</summary>
        private void OnPresentersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (currentPresenter == null || presenters.Contains(currentPresenter))
                return;
            CurrentPresenter = presenters.LastOrDefault();
            if (IsActive && currentPresenter != null)
                currentPresenter.Activate();
        }
    }
}
