/*
 * Pairs a validation message with the property that failed. DrawAttentionTo finds the Control
 * bound to that property, gives it focus, and selects all its text when it is a TextBox, so the
 * user can type over it.
 */
using System.Windows.Controls;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework.Metadata;

namespace Pribenia.Telefi.Client.Infrastructure.UI
{
    public class ValidationResult : IValidationResult
    {
        readonly IProperty _invalidProperty;

        public string Message { get; private set; }

        public ValidationResult(string message, IProperty invalidProperty)
        {
            _invalidProperty = invalidProperty;
            Message = message;
        }

        public void DrawAttentionTo()
        {
            var target = _invalidProperty.GetView<Control>(null);

            target.Focus();

            if (target is TextBox)
                (target as TextBox).SelectAll();
        }
    }
}
