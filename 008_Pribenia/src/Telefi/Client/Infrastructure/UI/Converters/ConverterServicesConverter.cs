/*
 * Turns a bound value into the text of a masked input and back, picking the conversion from the
 * enum member whose name is passed as the binding's converter parameter. Convert and ConvertBack
 * both resolve that name through TypeOf first, then hand the value to one shared ConverterServices
 * instance. The two directions are not mirror images: display groups the kinds more coarsely than
 * parsing does, so each direction has to be checked on its own when a member is added.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Converters
{
    /// <summary>
    /// Convertit la valeur liée à un <see cref="TelefiRadMaskedTextBox"/> par <see cref="ConverterServices"/>,
    /// selon le <see cref="TelefiRadMaskedTextBoxType"/> dont le nom est passé en paramètre.
    /// Les autres types passent la valeur telle quelle.
    /// </summary>
    public class ConverterServicesConverter : IValueConverter
    {
        /// <summary>
        /// Created once for each converter instance and used by both directions.
        /// </summary>
        private readonly ConverterServices ConverterServices = new ConverterServices();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // All three double kinds share one formatting call, so nullable and non-nullable
            // doubles display alike; for example, a parameter of "EntierNullable" reaches
            // IntToString.
            switch (TypeOf(parameter))
            {
                case TelefiRadMaskedTextBoxType.Double:
                case TelefiRadMaskedTextBoxType.DoubleCustomDigit:
                case TelefiRadMaskedTextBoxType.DoubleNullable:
                    return ConverterServices.DoubleToString(value);
                case TelefiRadMaskedTextBoxType.Entier:
                case TelefiRadMaskedTextBoxType.EntierNullable:
                    return ConverterServices.IntToString(value);
                case TelefiRadMaskedTextBoxType.DateTime:
                case TelefiRadMaskedTextBoxType.DateTimeNullable:
                    return ConverterServices.DateTimeToString(value);
                default:
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Resolved again from the parameter on every call, so the same parameter must be given
            // in both directions of a TwoWay binding.
            switch (TypeOf(parameter))
            {
                // Double and DoubleCustomDigit share the non-nullable parser, while DoubleNullable
                // has its own parser below.
                case TelefiRadMaskedTextBoxType.Double:
                case TelefiRadMaskedTextBoxType.DoubleCustomDigit:
                    return ConverterServices.StringToDouble(value);
                case TelefiRadMaskedTextBoxType.DoubleNullable:
                    return ConverterServices.StringToDoubleNullable(value);
                case TelefiRadMaskedTextBoxType.Entier:
                    // Entier is parsed to a nullable int first, and ToInt then turns that into the
                    // non-nullable value for the source property.
                    return ConverterServices.ToInt(ConverterServices.ToIntNullable(value));
                case TelefiRadMaskedTextBoxType.EntierNullable:
                    return ConverterServices.ToIntNullable(value);
                case TelefiRadMaskedTextBoxType.DateTime:
                case TelefiRadMaskedTextBoxType.DateTimeNullable:
                    // Both date kinds go through the nullable parser, so a non-nullable DateTime
                    // source receives whatever that parser returns.
                    return ConverterServices.StringToDateTimeNullable(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Le type de saisie nommé par le paramètre ; None quand il n'en nomme aucun.
        /// </summary>
        private static TelefiRadMaskedTextBoxType TypeOf(object parameter)
        {
            TelefiRadMaskedTextBoxType type;
            // A null parameter short-circuits to None without calling ToString. This TryParse
            // overload is case-sensitive, so "entier" fails, gives None, and the value passes
            // through unchanged. A numeric string such as "0" is accepted and maps to the member
            // with that value.
            return parameter != null && Enum.TryParse(parameter.ToString(), out type) ? type : TelefiRadMaskedTextBoxType.None;
        }
    }
}
