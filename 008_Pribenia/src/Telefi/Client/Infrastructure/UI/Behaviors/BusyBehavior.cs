using System.Windows;
using Pribenia.Telefi.Client.Infrastructure.UI.WaitScreen;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    /// <summary>
    /// Overlays content over the target and colours it black.
    /// </summary>
    public class BusyBehavior : OverlayedGridBehavior
    {
        /// <summary>
        /// Set the animation the busy screen should show
        /// </summary>
        public static readonly DependencyProperty TypeWaitScreenProperty =
            DependencyProperty.Register("TypeWaitScreen", typeof(WaitScreenType), typeof(BusyBehavior),
                new UIPropertyMetadata(WaitScreenType.WaitScreen));

        /// <summary>
        /// Gets or sets the type wait screen.
        /// </summary>
        /// <value>The type wait screen.</value>
        public WaitScreenType TypeWaitScreen
        {
            get { return (WaitScreenType) GetValue(TypeWaitScreenProperty); }
            set { SetValue(TypeWaitScreenProperty, value); }
        }

        /// <summary>
        /// Method that gets the UIElemenet that will be used for rendering the animation
        /// </summary>
        protected internal override UIElement GetContent()
        {
            // Any value other than CircularProgressBar falls back to the plain WaitScreen, so a
            // new WaitScreenType member shows the plain wait screen until it is handled here.
            var element =
                !TypeWaitScreen.Equals(WaitScreenType.CircularProgressBar)
                    ? new WaitScreen.WaitScreen() as UIElement
                    : new CircularProgressBar() as UIElement;

            // A new element is built on every call, so each Show gets its own instance.
            return element;
        }
    }
}
