using System.Windows;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    /// <summary>
    /// Proxy object to allow binding a data context into the datagrid column
    /// http://stackoverflow.com/questions/1399628/how-do-i-get-the-datacontext-from-a-datagrid-row-from-within-the-datagrid
    /// </summary>
    public class BindingProxy : Freezable
    {

        /// <summary>
        /// Freezable needs this override to create copies of the derived type when it is cloned or
        /// frozen.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }


        /// <summary>
        /// Bind this to the DataContext where the proxy is declared as a resource. Elements outside
        /// the visual tree then reach it through StaticResource.
        /// </summary>
        public object Data
        {
            get { return (object)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
