// Stand-in for Telerik's RadMaskedTextBoxValueChangingEventArgs (Telerik RadControls for WPF are not served):
// data of RadMaskedTextBox.ValueChanging. Setting Handled to true refuses the edit.
namespace Telerik.Windows.Controls
{
    public class RadMaskedTextBoxValueChangingEventArgs : RadRoutedEventArgs
    {
        public RadMaskedTextBoxValueChangingEventArgs(string newMaskedText)
        {
            this.NewMaskedText = newMaskedText;
        }

        /// <summary>The text that the box will show if the edit is accepted.</summary>
        public string NewMaskedText { get; private set; }
    }
}
