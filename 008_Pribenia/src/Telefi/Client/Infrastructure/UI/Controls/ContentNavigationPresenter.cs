using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Controls
{
    /// <summary>
    ///  Presente une sous-vue (inscrit son contenu en tant qu'élément de la vue actuellement présentée).
    ///  Utilisé pour fournir un gestionnaire de présentation à des sous-vues.
    /// </summary>
    [ContentProperty("Content")]
    public class ContentNavigationPresenter : Grid
    {
        /// <summary>
        /// <see cref="D:System.Windows.DependencyProperty"/> pour la propriété Content.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(ContentNavigationPresenter), new PropertyMetadata(ContentChanged));

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="P:System.Windows.Controls.ContentControl.Content" />. Il s'agit d'une propriété de dépendance.
        /// </summary>
        /// <returns>
        /// La valeur de <see cref="P:System.Windows.Controls.ContentControl.Content" />.
        /// </returns>
        public object Content
        {
            // A stored value that is not a UIElement reads back as null here, although the
            // property still holds it.
            get { return GetValue(ContentProperty) as UIElement; }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Runs on every change, including a change to null, and rebuilds the grid's children from
        /// the new value.
        /// </summary>
        private static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var presenter = (ContentNavigationPresenter)d;
            presenter.DoNavigate(e.NewValue);
        }

        /// <summary>
        /// Gère le remplacement de l'élément dans l'arborescence.
        /// </summary>
        /// <param name="newContent">Le nouvel élément dans l'arborescence.</param>
        public void DoNavigate(object newContent)
        {
            // Only UIElements are shown. Null or any other object leaves the grid empty.
            UIElement newUiContent = newContent as UIElement;

            if (Children.Count > 0)
            {
                // The grid holds at most one child, because the previous view is removed before
                // the new one is added.
                Children.Clear();
            }

            if (newUiContent != null)
            {
                Children.Insert(0, newUiContent);
            }
        }
    }
}
