// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Linq;
using Caliburn.Core.Metadata;

namespace Caliburn.PresentationFramework.Metadata
{
    /// <summary>The views shown for an object (a model property, a presenter), one per context.</summary>
    public static class ViewMetadataExtensions
    {
        /// <summary>The view recorded for the context (null: the default context), or null.</summary>
        public static T GetView<T>(this IMetadataContainer container, object context) where T : class
        {
            if (container == null) throw new ArgumentNullException("container");
            var entry = container.GetMetadata<ViewMetadata>().FirstOrDefault(m => Equals(m.Context, context));
            return entry == null ? null : entry.View as T;
        }

        /// <summary>Records the view shown for the context, replacing an earlier one.</summary>
        public static void SetView(this IMetadataContainer container, object view, object context)
        {
            if (container == null) throw new ArgumentNullException("container");
            var entry = container.GetMetadata<ViewMetadata>().FirstOrDefault(m => Equals(m.Context, context));
            if (entry == null)
                container.AddMetadata(new ViewMetadata(context, view));
            else
                entry.View = view;
        }

        private sealed class ViewMetadata : IMetadata
        {
            private WeakReference view;

            public ViewMetadata(object context, object view)
            {
                Context = context;
                View = view;
            }

            public object Context { get; private set; }

            /// <summary>Held weakly: a closed view is not kept alive by its model.</summary>
            public object View
            {
                get { return view.Target; }
                set { view = new WeakReference(value); }
            }
        }
    }
}
