/*
 * Binding converter that turns a value into a Celsius temperature string and supports one
 * direction only.
 */
namespace Pribenia.Telefi.Client.Infrastructure.UI.Gadgets.Internals
{
	#region Références
	using System;
	using System.Windows.Data;
	using Models;
	#endregion

	public class TemperatureConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Text that doesn't parse as a decimal is shown as zero, so "abc" becomes "0 °C".
			if (!Decimal.TryParse(value.ToString(), out var degres))
				degres = 0;
			return $"{degres} °C";
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
