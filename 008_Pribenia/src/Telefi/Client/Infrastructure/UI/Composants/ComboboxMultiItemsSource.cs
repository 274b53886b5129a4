/*
 * Flattens a collection of collections into one observable list of value and label pairs for a
 * templated combo box, and marks where each inner collection ends. Setting MultiItemsSource runs
 * MultiItemsSourceChangedCallBack. That callback reads each inner item's properties, named by
 * DisplayMemberPath and SelectedValuePath, through TypeDescriptor and refills ItemsSourceComboBox
 * for the control's template to bind to. Both path properties must be set before MultiItemsSource,
 * because the rebuild reads their Path directly, and changing them later does not rebuild the
 * list.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Pribenia.Telefi.Client.Infrastructure.UI.Tools;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public class ComboboxMultiItemsSource : ControlNotifyPropertyChangedBase
    {
        /// <summary>
        /// One row of the flattened list: First holds the value read through SelectedValuePath,
        /// Second holds the label read through DisplayMemberPath, and IsLast marks the final row of
        /// an inner collection that is followed by another one.
        /// </summary>
        public class ItemComboBoxMultiSource
        {
            public object First { get; set; }
            public object Second { get; set; }
            public bool IsLast { get; set; }
        }

        #region Dependency Property

        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            "SelectedValue", typeof(object), typeof(ComboboxMultiItemsSource), new UIPropertyMetadata(null, SelectedValueChangedCallBack));

        private ObservableCollection<ItemComboBoxMultiSource> _ItemsSourceComboBox;

        public static readonly DependencyProperty MultiItemsSourceProperty = DependencyProperty.Register(
            "MultiItemsSource", typeof(IEnumerable), typeof(ComboboxMultiItemsSource), new UIPropertyMetadata(null, MultiItemsSourceChangedCallBack));

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            "DisplayMemberPath", typeof(PropertyPath), typeof(ComboboxMultiItemsSource), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register(
            "SelectedValuePath", typeof(PropertyPath), typeof(ComboboxMultiItemsSource), new UIPropertyMetadata(null));

        #endregion

        /// <summary>
        /// Makes the framework look up the default style keyed by this type, so the control's look
        /// comes from its theme style.
        /// </summary>
        static ComboboxMultiItemsSource()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboboxMultiItemsSource), new FrameworkPropertyMetadata(typeof(ComboboxMultiItemsSource)));
        }

        private static void MultiItemsSourceChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ComboboxMultiItemsSource combobox))
            {
                return;
            }

            // The collection is created once and afterwards only cleared and refilled, so bindings
            // on it see Clear and Add notifications instead of a new instance.
            if (combobox.ItemsSourceComboBox == null)
            {
                combobox.ItemsSourceComboBox = new ObservableCollection<ItemComboBoxMultiSource>();
            }

            combobox.ItemsSourceComboBox.Clear();

            // Only ICollection sources are read, because their Count drives the IsLast rule; any
            // other enumerable leaves the list empty.
            if (combobox.MultiItemsSource != null && combobox.MultiItemsSource is ICollection)
            {
                int cpt = 0;
                int nbComboBox = ((ICollection)combobox.MultiItemsSource).Count;

                foreach (object entry in combobox.MultiItemsSource)
                {
                    // Each outer entry is cast to IEnumerable, so every element of
                    // MultiItemsSource must itself be a sequence.
                    foreach (object entryChild in (IEnumerable)entry)
                    {
                        var propertyDescriptorLabel = TypeDescriptor.GetProperties(entryChild.GetType())[combobox.DisplayMemberPath.Path];
                        var propertyDescriptorValue = TypeDescriptor.GetProperties(entryChild.GetType())[combobox.SelectedValuePath.Path];

                        // An item is kept only when both its label and its value are non-null
                        // strings; any other item is skipped without notice.
                        if (PropertyDescriptor(propertyDescriptorLabel, entryChild) && PropertyDescriptor(propertyDescriptorValue, entryChild))
                        {
                            combobox.ItemsSourceComboBox.Add(new ItemComboBoxMultiSource
                            {
                                Second = propertyDescriptorLabel.GetValue(entryChild),
                                First = propertyDescriptorValue.GetValue(entryChild),
                            });
                        }
                    }

                    cpt++;

                    // Example with three inner lists of 2, 0 and 1 items: after the first list,
                    // cpt is 1 < 3 and the second row gets IsLast. After the empty list, cpt is 2
                    // and the same row is flagged again. After the third list, cpt equals 3, so
                    // the final row stays unflagged.
                    var lastItem = combobox.ItemsSourceComboBox.LastOrDefault();

                    if (cpt < nbComboBox && lastItem != null)
                    {
                        lastItem.IsLast = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the descriptor exists and the value it reads from the entry is a
        /// non-null string; the value is read twice to check this.
        /// </summary>
        private static bool PropertyDescriptor(PropertyDescriptor propertyDescriptor, object entry)
        {
            return propertyDescriptor != null && propertyDescriptor.GetValue(entry) != null && propertyDescriptor.GetValue(entry) is string;
        }

        private static void SelectedValueChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #region Implementation

        /// <summary>
        /// Gets or sets the property path that is used to get the label value for each item.
        /// </summary>
        public PropertyPath DisplayMemberPath
        {
            get => (PropertyPath)GetValue(DisplayMemberPathProperty);

            set => SetValue(DisplayMemberPathProperty, value);
        }

        /// <summary>
        /// Données de la propriété ItemsSourceComboBox.
        /// </summary>
        public ObservableCollection<ItemComboBoxMultiSource> ItemsSourceComboBox
        {
            get => _ItemsSourceComboBox;

            set
            {
                _ItemsSourceComboBox = value;

                // Raises the change notification through the base class, so bindings pick up the
                // collection created on the first rebuild.
                NotifyOfPropertyChange(() => ItemsSourceComboBox);
            }
        }

        /// <summary>
        /// Gets or sets the source IEnumerable of ICollection of T. 
        /// ex : IEnumerable&lt;List&lt;T&gt;&gt;.
        /// Ex : IEnumerable&lt;List&lt;Provenance&gt;&gt; == IEnumerable (Collection) of list des provenances (que l'ont veut afficher dans les combobox).
        /// </summary>
        public IEnumerable MultiItemsSource
        {
            get => (IEnumerable)GetValue(MultiItemsSourceProperty);

            set => SetValue(MultiItemsSourceProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the selected item, obtained through the SelectedValuePath.
        /// </summary>
        public object SelectedValue
        {
            get => GetValue(SelectedValueProperty);

            set => SetValue(SelectedValueProperty, value);
        }

        /// <summary>
        /// Gets or sets the property path that is used to get the value of the selected item.
        /// </summary>
        public PropertyPath SelectedValuePath
        {
            get => (PropertyPath)GetValue(SelectedValuePathProperty);

            set => SetValue(SelectedValuePathProperty, value);
        }

        #endregion
    }
}
