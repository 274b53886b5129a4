using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Adorners
{
    /// <summary>
    /// Adorner qui affiche un élément (Child) au-dessus de l'élément orné, dans sa couche d'ornement.
    /// </summary>
    public class WindowAdorner : Adorner
    {
        private UIElement _child;

        public WindowAdorner(UIElement child, UIElement adornedElement)
            : base(adornedElement)
        {
            _child = child;
            AddVisualChild(_child);
        }

        /// <summary>
        /// L'élément affiché (null une fois détaché).
        /// </summary>
        public UIElement Child
        {
            get { return _child; }
        }

        /// <summary>
        /// Détache l'élément affiché de l'adorner, pour qu'il puisse être placé ailleurs.
        /// </summary>
        public void DisconnectChild()
        {
            if (_child == null)
            {
                return;
            }
            RemoveVisualChild(_child);
            _child = null;
        }

        protected override int VisualChildrenCount
        {
            get { return _child == null ? 0 : 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _child;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            if (_child == null)
            {
                return base.MeasureOverride(constraint);
            }
            _child.Measure(constraint);
            return _child.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (_child != null)
            {
                _child.Arrange(new Rect(finalSize));
            }
            return finalSize;
        }
    }
}
