namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    /// <summary>
    /// Caractères acceptés par <see cref="FilteredTextBox"/>.
    /// </summary>
    public enum FilteredTextBoxType
    {
        Letters,
        Numeric,
        NumericNullable,
        Double,
        DoubleNullable,
        Punctuation,
        Symbol
    }
}
