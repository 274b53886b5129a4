using System.Windows;
using System.Windows.Controls;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    /// <summary>
    /// provides a data template selector for use by instances of the ComboBox control. 
    /// The selector uses the template named TemplateSelector for the selected value of the ComboBox, 
    /// and uses the template named DefaultTemplate in any other situation.
    /// </summary>
    public class ComboBoxTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The container must be a ContentPresenter, or this cast throws.
            var contentPresenter = (ContentPresenter)container;

            // The selection box's presenter has the ComboBox as its templated parent. Presenters
            // in the drop-down list belong to a ComboBoxItem, so they get DefaultTemplate. Both
            // keys must resolve from here, or FindResource throws.
            if (contentPresenter.TemplatedParent is ComboBox)
            {
                return (DataTemplate)contentPresenter.FindResource("TemplateSelector");
            }

            return (DataTemplate)contentPresenter.FindResource("DefaultTemplate");
        }
    }
}
