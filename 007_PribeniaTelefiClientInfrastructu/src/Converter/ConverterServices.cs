using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Pribenia.Telefi.Client.Infrastructure.Converter
{
    /// <summary>
    /// Composant de services techniques pour la conversion
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeOnly)]
    public class ConverterServices
    {
        /// <summary>
        /// Format par défaut lors de la conversion
        /// </summary>
        protected IFormatProvider DefaultFormatProvider
        {
            get
            {
                return CultureInfoManager.CurrentCultureInfo;
            }
        }

        /// <summary>
        /// Formate la <see cref="DateTime"/> au format de date courte
        /// </summary>
        /// <param name="value">Variable à caster</param>
        /// <returns>La string représentant la conversion de <paramref name="value"/> ou null</returns>
        public string DateTimeToString(object value)
        {
            // Null, and values that TryCast cannot turn into a DateTime, both yield null rather
            // than throwing.
            if (value == null)
            {
                return default(string);
            }

            DateTime dt;
            if (!value.TryCast(out dt))
            {
                return default(string);
            }

            // ToShortDateString formats with the thread's current culture, not with
            // DefaultFormatProvider.
            return dt.ToShortDateString();
        }

        /// <summary>
        /// Converti un <see cref="double"/> en tenant compte du <see cref="CultureInfoManager.CurrentCultureInfo"/> appliactif
        /// La valeur est formatée pour afficher 2 chiffres après la virgule
        /// </summary>
        /// <param name="value">Valeur en <see cref="double"/> à re-formater </param>
        /// <returns>Retourne la valeur <see cref="string"/> correspondant au <see cref="double"/> re-formaté</returns>
        public string DoubleToString(object value)
        {
            // Two decimals by default, so 1234.5 becomes "1,234.50" under en-US, with the group
            // separator of the current culture.
            return DoubleToString(value, 2);
        }

        /// <summary>
        /// Converti un <see cref="double"/> en tenant compte du <see cref="CultureInfoManager.CurrentCultureInfo"/> appliactif
        /// </summary>
        /// <param name="value">Valeur en <see cref="double"/> à re-formater </param>
        /// <param name="digit">Nombre de chiffres après la virgule à afficher</param>
        /// <returns>Retourne la valeur <see cref="string"/> correspondant au <see cref="double"/> re-formaté</returns>
        public string DoubleToString(object value, int digit)
        {
            if (value == null)
            {
                return default(string);
            }

            double doubleValue;
            string outputValue = default(string);
            if (!value.TryCast(out doubleValue))
            {
                return outputValue;
            }

            // The format is built from digit, so digit 3 gives "N3". A format the runtime rejects
            // throws from TryParse instead of returning null.
            if (TryParse(doubleValue, string.Format("N{0}", digit), out outputValue))
            {
                return outputValue;
            }

            return default(string);
        }

        /// <summary>
        /// Formate l'<see cref="int"/>  en supprimant les décimales
        /// </summary>
        /// <param name="value">Variable à caster</param>
        /// <returns>La string représentant la conversion de <paramref name="value"/> ou null</returns>
        public string IntToString(object value)
        {
            if (value == null)
            {
                return default(string);
            }

            int intValue;
            if (!value.TryCast(out intValue))
            {
                return default(string);
            }

            // N0 adds group separators and no decimals, so 1234567 becomes "1,234,567" under
            // en-US.
            return intValue.ToString("N0", DefaultFormatProvider);
        }

        /// <summary>
        /// Conversion au format de données string, vers DateTime?.
        /// </summary>
        /// <param name="value">Variable à convertir</param>
        /// <returns>Date soit nulle ou la date représentée par la string</returns>
        public DateTime? StringToDateTimeNullable(object value)
        {
            DateTime? outputValue = null;
            string inputValue;
            if (!value.TryCast(out inputValue))
            {
                return outputValue;
            }

            // This exact placeholder pattern yields null without any parse being attempted.
            if (inputValue == "__/__/____")
            {
                return outputValue;
            }

            // Si la date saisie contient 8 chiffres => on insère un '/' après le 2e et le 4e chiffre
            if (!string.IsNullOrEmpty(inputValue) && System.Text.RegularExpressions.Regex.IsMatch(inputValue, @"\d{8}"))
            {
                // Add '/' using a StringBuilder
                inputValue = new System.Text.StringBuilder(inputValue).Insert(2, '/').Insert(5, '/').ToString();
            }

            // The eight-digit rule above matches anywhere in the string, so "25122020" becomes
            // "25/12/2020" before this point. An unparsable result yields null, not an exception.
            DateTime dateTime;
            if (!TryConvert(inputValue, out dateTime))
            {
                return outputValue;
            }

            return new DateTime?(dateTime);
        }

        /// <summary>
        /// Convertion d'une donnée de format string vers double
        /// </summary>
        /// <param name="value">Variable à convertir</param>
        /// <returns>Le double représenté par la string</returns>
        public double StringToDouble(object value)
        {
            string inputValue;
            if (!value.TryCast(out inputValue))
            {
                // Failure returns 0, the same value as a parsed zero. StringToDoubleNullable tells
                // the two apart.
                return 0;
            }

            double outputValue;
            if (!TryParse(inputValue, out outputValue))
            {
                return 0;
            }

            return outputValue;
        }

        /// <summary>
        /// Convertion d'une donnée de format string vers double?
        /// </summary>
        /// <param name="value">Variable à convertir</param>
        /// <returns>Le double (nullable) représenté par la string</returns>
        public double? StringToDoubleNullable(object value)
        {
            double? outputValue = null;
            string inputValue;
            if (!value.TryCast(out inputValue))
            {
                return outputValue;
            }

            double parsedValue;
            if (!TryParse(inputValue, out parsedValue))
            {
                return outputValue;
            }

            return new double?(parsedValue);
        }

        /// <summary>
        /// Convertion d'une donnée <see cref="object"/> type sous jacent <see cref="int"/> vers un <see cref="int"/>
        /// </summary>
        /// <param name="value">Variable à convertir</param>
        /// <returns>L'<see cref="int"/> représenté par le paramètre <paramref name="value"/></returns>
        public int ToInt(object value)
        {
            if (value == null)
            {
                return default(int);
            }

            int intValue;
            if (!value.TryCast(out intValue))
            {
                return default(int);
            }

            return intValue;
        }

        /// <summary>
        /// Convertion d'une donnée <see cref="object"/> type sous jacent <see cref="int"/> vers un <see cref="Nullable{Int32}"/>
        /// </summary>
        /// <param name="value">Variable à convertir</param>
        /// <returns>L'<see cref="Nullable{Int32}"/> représenté par le paramètre <paramref name="value"/></returns>
        public int? ToIntNullable(object value)
        {
            int? nullableResult = default(int?);
            if (value == null)
            {
                return nullableResult;
            }

            int parsedValue;
            string inputValue;
            // Only values that TryCast can turn into a string are parsed, and the text is read
            // with the current culture.
            if (!value.TryCast(out inputValue))
            {
                return nullableResult;
            }

            // NumberStyles.Any accepts signs, currency symbols, group separators and a decimal
            // point. A fraction is accepted only when all its digits are zero, so under en-US
            // "12.00" gives 12 and "12.5" gives null.
            if (!int.TryParse(inputValue, NumberStyles.Any, DefaultFormatProvider, out parsedValue))
            {
                return nullableResult;
            }

            return new int?(parsedValue);
        }

        /// <summary>
        /// Converti un <see cref="string"/> en <see cref="Guid"/>
        /// </summary>
        /// <param name="input">Valeur à convertir</param>
        /// <param name="output">Valeur convertie</param>
        public bool TryParse(string input, out Guid output)
        {
            if (string.IsNullOrEmpty(input))
            {
                output = Guid.Empty;
                return false;
            }

            // Any exception from the Guid constructor, such as a bad format, becomes false with
            // Guid.Empty.
            try
            {
                output = new Guid(input);
                return true;
            }
            catch
            {
                output = Guid.Empty;
                return false;
            }
        }

        /// <summary>
        /// Converti un double un string avec le culture info courant
        /// </summary>
        /// <param name="inValue">valeur initial</param>
        /// <param name="outValue">valeur resultat</param>
        public bool TryParse(double inValue, string format, out string outValue)
        {
            // Always returns true. A format string the runtime rejects throws instead.
            outValue = inValue.ToString(format, DefaultFormatProvider);
            return true;
        }

        /// <summary>
        /// Converti un <see cref="string"/> en <see cref="Nullable{Double}"/> en tenant compte des spécificités français/anglais
        /// </summary>
        /// <param name="input">Valeur à convertir</param>
        public bool TryParse(string input, out double? output)
        {
            double value;
            if (!TryParse(input, out value))
            {
                output = null;
                return false;
            }
            else
            {
                output = value;
                return true;
            }
        }

        /// <summary>
        /// Converti un <see cref="string"/> en <see cref="double"/> en tenant compte des spécificités français/anglais
        /// </summary>
        public bool TryParse(string input, out double output)
        {
            output = 0;

            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            // Both the French and the English decimal separators are accepted, whatever the
            // current culture is.
            var acceptedDecimalSeparator = new[]
            {
                CultureInfo.GetCultureInfo("fr-FR").NumberFormat.NumberDecimalSeparator,
                CultureInfo.GetCultureInfo("en-US").NumberFormat.NumberDecimalSeparator
            };
            var correctDecimalSeparator = CultureInfoManager.CurrentCultureInfoUI.NumberFormat.NumberDecimalSeparator;

            var dynamicValue = new StringBuilder(input);

            // Every occurrence of a foreign separator is rewritten to the separator of
            // CurrentCultureInfoUI, not CurrentCultureInfo. With "," as target, "1.5" becomes
            // "1,5".
            foreach (var separator in acceptedDecimalSeparator)
            {
                if (!string.Equals(separator, correctDecimalSeparator))
                {
                    dynamicValue.Replace(separator, correctDecimalSeparator);
                }
            }

            if (!dynamicValue.ToString().TryCast(out output))
            {
                output = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts only text that ends with '%' after trimming. Every '%' is removed and the number
        /// is returned as written, not divided by 100, so "15%" gives 15.
        /// </summary>
        public bool TryParsePercent(string inputValue, out double outputValue)
        {
            outputValue = default(double);

            var dynamicValue = inputValue;
            if (string.IsNullOrEmpty(dynamicValue))
            {
                return false;
            }

            dynamicValue = dynamicValue.Trim();
            if (!dynamicValue.EndsWith("%"))
            {
                return false;
            }

            dynamicValue = dynamicValue.Replace("%", string.Empty);

            if (!TryParse(dynamicValue, out outputValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converti <see cref="string"/> en <see cref="DateTime"/>
        /// </summary>
        /// <param name="input">Valeur à convertir</param>
        /// <param name="output">Valeur convertie</param>
        private bool TryConvert(string input, out DateTime output)
        {
            output = DateTime.MinValue;

            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            // Placeholders of a partly filled mask are removed, so "25/12/____" becomes "25/12"
            // before conversion.
            input = input.Replace("/____", "").Replace("_", "");

            if (!input.TryCast(out output))
            {
                return false;
            }

            return true;
        }
    }
}
