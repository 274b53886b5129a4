/*
 * Adapts a parameterless action and an optional condition to WPF's ICommand so views can bind
 * buttons and gestures to them; the command parameter is ignored throughout.
 */
using System;
using System.Windows.Input;

namespace Pribenia.Telefi.Client.MVVM
{
    /// <summary>
    /// Implementation d'une commande pour le MVVM
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action executeMethod;
        private readonly Func<bool> canExecuteMethod;

        public DelegateCommand(Action executeMethod) : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Handlers go to CommandManager.RequerySuggested, so WPF re-queries CanExecute on its own
        /// triggers such as input and focus changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With no condition supplied the command is always enabled.
            if (canExecuteMethod == null)
                return true;
            else
                return canExecuteMethod();
        }

        public void Execute(object parameter)
        {
            if (executeMethod != null)
                executeMethod();
        }
    }
}
