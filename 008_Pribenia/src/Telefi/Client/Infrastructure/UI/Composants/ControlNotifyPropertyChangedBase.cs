using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Controls;
using Pribenia.Telefi.Client.Infrastructure.UI.Tools;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    /// <summary>
    /// Contrôle qui signale le changement de ses propriétés CLR (INotifyPropertyChanged).
    /// </summary>
    public abstract class ControlNotifyPropertyChangedBase : Control, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Signale le changement de la propriété désignée par l'expression (() => Propriete).
        /// </summary>
        protected void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property.GetMemberInfo().Name));
            }
        }
    }
}
