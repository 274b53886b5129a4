// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Caliburn.Core
{
    /// <summary>
    /// Raises INotifyPropertyChanged.PropertyChanged; the lambda form takes the property name
    /// from the expression (() => this.IsEnabled gives "IsEnabled").
    /// </summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyOfPropertyChange(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            NotifyOfPropertyChange(ExpressionNames.MemberName(property));
        }
    }
}
