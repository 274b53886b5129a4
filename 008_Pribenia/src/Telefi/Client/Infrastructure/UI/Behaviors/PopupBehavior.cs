using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Behaviors
{
    public class PopupBehavior : OverlayedGridBehavior
    {
        public static readonly DependencyProperty ResourceKeyProperty =
            DependencyProperty.Register("ResourceKey", typeof(string), typeof(PopupBehavior),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Resource key to the control that will be rendered when IsVisible is set to true.
        /// </summary>
        public string ResourceKey
        {
            get { return (string)GetValue(ResourceKeyProperty); }
            set { SetValue(ResourceKeyProperty, value); }
        }

        /// <summary>
        /// A new loader is built on every Show; the result is null when the key is missing or does
        /// not name a ControlTemplate.
        /// </summary>
        internal protected override UIElement GetContent()
        {
            IContentLoader loader = new StaticResourceContentLoader(AttachedObject, ResourceKey);
            return loader.Load();
        }
    }
}
