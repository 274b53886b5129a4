/*
 * Multi-binding converter that formats all bound values into one string, using ConverterParameter
 * as the composite format; it works one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace Pribenia.Telefi.Client.Infrastructure.UI.Converters
{
    public class StringFormatMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
            {
                return string.Empty;
            }

            // A literal backslash followed by r becomes a carriage return: "{0}\r{1}" with values
            // A and B gives A, a carriage return, then B.
            return string.Format(parameter.ToString().Replace("\\r", "\r"), values);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
