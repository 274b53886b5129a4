// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Caliburn.Core.Invocation;

namespace Caliburn.PresentationFramework
{
    /// <summary>
    /// An observable collection for bound views: each change is made on the UI thread (see
    /// Execute.OnUIThread), so code running off the UI thread can fill it.
    /// </summary>
    public class BindableCollection<T> : ObservableCollection<T>
    {
        public BindableCollection()
        {
        }

        public BindableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            // The items are read first, so a query over this collection itself can be added.
            var toAdd = new List<T>(items);
            Execute.OnUIThread(() =>
            {
                foreach (var item in toAdd)
                    base.InsertItem(Count, item);
            });
        }

        protected override void InsertItem(int index, T item)
        {
            Execute.OnUIThread(() => base.InsertItem(index, item));
        }

        protected override void SetItem(int index, T item)
        {
            Execute.OnUIThread(() => base.SetItem(index, item));
        }

        protected override void RemoveItem(int index)
        {
            Execute.OnUIThread(() => base.RemoveItem(index));
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            Execute.OnUIThread(() => base.MoveItem(oldIndex, newIndex));
        }

        protected override void ClearItems()
        {
            Execute.OnUIThread(() => base.ClearItems());
        }
    }
}
