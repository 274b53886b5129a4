// Stand-in for System.Windows.Interactivity's Behavior<T> (the Blend SDK assembly is not served):
// a DependencyObject attached to one element of type T, reached through AssociatedObject.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject
        where T : DependencyObject
    {
        /// <summary>The element the behaviour is attached to; null while detached.</summary>
        protected T AssociatedObject { get; private set; }

        /// <summary>Attaches the behaviour to an element of type T.</summary>
        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, this.AssociatedObject))
            {
                return;
            }

            if (this.AssociatedObject != null)
            {
                throw new InvalidOperationException("The behaviour is already attached to another element.");
            }

            var element = dependencyObject as T;
            if (element == null)
            {
                throw new InvalidOperationException("The behaviour attaches only to an element of type " + typeof(T).Name + ".");
            }

            this.AssociatedObject = element;
            this.OnAttached();
        }

        /// <summary>Detaches the behaviour from its element.</summary>
        public void Detach()
        {
            if (this.AssociatedObject == null)
            {
                return;
            }

            this.OnDetaching();
            this.AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
