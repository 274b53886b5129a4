/*
 * Shows a list of validation results in the UI: Execute finds an ItemsControl named "messageHost"
 * through the parent of the handling node's control, sets its ItemsSource to the results given to
 * the constructor, and then raises Completed with no error.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI
{
    public class ErrorResult : IResult
    {
        readonly IList<IValidationResult> _results;

        public event Action<IResult, Exception> Completed = (c, d) => { };

        public ErrorResult(IList<IValidationResult> results)
        {
            _results = results;
        }

        public void Execute(IRoutedMessageWithOutcome message, IInteractionNode handlingNode)
        {
            var target = (FrameworkElement)message.Source.UIElement;
            var host = (ItemsControl)(handlingNode.UIElement as Control).Parent.FindName("messageHost");

            // If no "messageHost" is found, nothing is shown, but Completed is still raised.
            if (host != null)
                host.ItemsSource = _results;

            Completed(this, null);
        }
    }
}
