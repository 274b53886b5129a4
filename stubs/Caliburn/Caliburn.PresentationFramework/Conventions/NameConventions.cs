// Stand-in for Caliburn 1.x (Caliburn.PresentationFramework), written from the project's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Caliburn.Core.Invocation;
using Caliburn.Core.Metadata;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Metadata;

namespace Caliburn.PresentationFramework.Conventions
{
    /// <summary>
    /// The name conventions of <see cref="DefaultBinder"/>. Binding: a named control is bound to the
    /// view model property of the same name (ContentControl.Content, shown through the view of the
    /// view model it holds; ItemsControl.ItemsSource, each item shown the same way; TextBox.Text and
    /// ToggleButton.IsChecked two-way; TextBlock.Text); a control named "PresenterHost" shows the
    /// presenters of a presenter manager (Presenters, or CurrentPresenter for a ContentControl).
    /// Messages: a button named after a public parameterless method executes it through an
    /// <see cref="ActionExecutor"/>, enabled while its guards allow it; the view is disabled while
    /// a blocking action runs. A control already bound keeps its binding; a nested view bound to
    /// its own view model is left to it.
    /// </summary>
    internal class NameConventions
    {
        private const string PresenterHost = "PresenterHost";
        private readonly IBinder binder;
        private static ViewLocator viewLocator;

        public NameConventions(IBinder binder)
        {
            this.binder = binder;
        }

        public void ApplyBindingConventions(FrameworkElement view, object viewModel)
        {
            var type = viewModel.GetType();
            foreach (var element in NamedElements(view))
            {
                var name = element.Name;
                if (name == PresenterHost)
                    name = element is ItemsControl ? "Presenters" : "CurrentPresenter";
                if (type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance) == null)
                    continue;

                if (element is ButtonBase)
                    continue;
                if (element is ContentControl)
                    BindIfFree(element, ContentControl.ContentProperty, new Binding(name) { Converter = new ViewForModelConverter(binder) });
                else if (element is ItemsControl)
                {
                    var items = (ItemsControl)element;
                    if (BindIfFree(items, ItemsControl.ItemsSourceProperty, new Binding(name)) && items.ItemTemplate == null && string.IsNullOrEmpty(items.DisplayMemberPath))
                        items.ItemTemplate = ItemViewTemplate();
                }
                else if (element is TextBox)
                    BindIfFree(element, TextBox.TextProperty, new Binding(name) { Mode = BindingMode.TwoWay });
                else if (element is TextBlock)
                    BindIfFree(element, TextBlock.TextProperty, new Binding(name) { Mode = BindingMode.OneWay });
                else if (element is ToggleButton)
                    BindIfFree(element, ToggleButton.IsCheckedProperty, new Binding(name) { Mode = BindingMode.TwoWay });
            }
        }

        public void ApplyMessageConventions(FrameworkElement view, object viewModel)
        {
            var executor = new ActionExecutor(viewModel);
            var buttons = new List<ButtonBase>();
            foreach (var button in NamedElements(view).OfType<ButtonBase>())
            {
                if (button.Command != null || viewModel.GetType().GetMethod(button.Name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
                    continue;
                var action = button.Name;
                button.Click += (sender, e) => Run(executor, action);
                buttons.Add(button);
            }
            if (buttons.Count == 0)
            {
                executor.Dispose();
                return;
            }

            Action refresh = () =>
            {
                view.IsEnabled = !executor.IsBlocked;
                foreach (var button in buttons)
                    button.IsEnabled = executor.CanExecute(button.Name);
            };
            executor.AvailabilityChanged += name => Execute.OnUIThread(refresh);
            view.Unloaded += (sender, e) => executor.Dispose();
            refresh();
        }

        /// <summary>An action ending in an exception that no rescue took is thrown again on the UI thread.</summary>
        private static void Run(ActionExecutor executor, string action)
        {
            executor.Execute(action).ContinueWith(run =>
            {
                if (run.IsFaulted)
                    Execute.OnUIThread(() => ExceptionDispatchInfo.Capture(run.Exception.GetBaseException()).Throw());
            });
        }

        /// <summary>Records on each model property the control bound to it (for IValidationResult.DrawAttentionTo).</summary>
        public static void RecordPropertyViews(FrameworkElement view, object context)
        {
            foreach (var element in Elements(view).OfType<FrameworkElement>())
            {
                var values = element.GetLocalValueEnumerator();
                while (values.MoveNext())
                {
                    var expression = BindingOperations.GetBindingExpression(element, values.Current.Property);
                    if (expression == null || expression.ResolvedSourcePropertyName == null)
                        continue;
                    var source = expression.ResolvedSource as IPropertyMetadataSource;
                    var property = source == null ? null : source.GetPropertyMetadata(expression.ResolvedSourcePropertyName);
                    if (property != null)
                        property.SetView(element, context);
                }
            }
        }

        private static bool BindIfFree(FrameworkElement element, DependencyProperty property, Binding binding)
        {
            if (BindingOperations.IsDataBound(element, property) || element.ReadLocalValue(property) != DependencyProperty.UnsetValue)
                return false;
            element.SetBinding(property, binding);
            return true;
        }

        private DataTemplate ItemViewTemplate()
        {
            var content = new FrameworkElementFactory(typeof(ContentControl));
            content.SetBinding(ContentControl.ContentProperty, new Binding { Converter = new ViewForModelConverter(binder) });
            return new DataTemplate { VisualTree = content };
        }

        private static IEnumerable<FrameworkElement> NamedElements(FrameworkElement view)
        {
            return Elements(view).OfType<FrameworkElement>().Where(e => e != view && !string.IsNullOrEmpty(e.Name));
        }

        /// <summary>The view and its logical descendants, without entering a nested view that has its own DataContext.</summary>
        private static IEnumerable<DependencyObject> Elements(DependencyObject root)
        {
            var pending = new Stack<DependencyObject>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                var current = pending.Pop();
                yield return current;
                foreach (var child in LogicalTreeHelper.GetChildren(current).OfType<DependencyObject>())
                {
                    var framework = child as FrameworkElement;
                    if (framework != null && framework.ReadLocalValue(FrameworkElement.DataContextProperty) != DependencyProperty.UnsetValue)
                        continue;
                    pending.Push(child);
                }
            }
        }

        /// <summary>Shows a view model through its view, located by name and bound to it; other values are shown as they are.</summary>
        private sealed class ViewForModelConverter : IValueConverter
        {
            private readonly IBinder binder;

            public ViewForModelConverter(IBinder binder)
            {
                this.binder = binder;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null || value is UIElement || value is string || value.GetType().IsPrimitive)
                    return value;

                var locator = viewLocator ?? (viewLocator = new ViewLocator(AppDomain.CurrentDomain.GetAssemblies()));
                var viewType = locator.LocateViewType(value.GetType());
                if (viewType == null || !typeof(FrameworkElement).IsAssignableFrom(viewType) || typeof(Window).IsAssignableFrom(viewType))
                    return value;

                var view = (FrameworkElement)Activator.CreateInstance(viewType);
                binder.Bind(value, view, null);
                return view;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return Binding.DoNothing;
            }
        }
    }
}
