/*
 * Lists the input kinds a masked text box can be set to. No member has an explicit value, so None
 * is 7 and the enum's default value is AlphaNumeric, not None.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public enum TelefiRadMaskedTextBoxType
    {
        AlphaNumeric,
        Double,
        DoubleCustomDigit,
        DoubleNullable,
        Entier,
        EntierNullable,
        Letters,
        None,
        DateTime,
        DateTimeNullable,
        Email,
        TelephoneFrançais,
        DoubleEnablePourcent,
        DoubleEnablePourcentNullable,
        Digit,
        Iban,
        IbanFr,
        Immatriculation
    }
}
