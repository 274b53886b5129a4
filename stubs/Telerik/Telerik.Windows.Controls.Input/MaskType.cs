// Stand-in for Telerik's MaskType (Telerik RadControls for WPF are not served):
// how RadMaskedTextBox reads its Mask. Only the kinds that the project sets.
namespace Telerik.Windows.Controls
{
    public enum MaskType
    {
        /// <summary>The Mask is a pattern of placeholders and literals.</summary>
        Standard,

        /// <summary>The Mask is read like a standard one; its placeholders stand for the parts of a date or number.</summary>
        DatePlaceholder
    }
}
