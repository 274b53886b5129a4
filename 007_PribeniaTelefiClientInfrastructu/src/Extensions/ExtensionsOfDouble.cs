using Pribenia.Telefi.Client.Infrastructure.Globalization;
using System;


namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Double"/> type.
    /// </summary>
    public static class ExtensionsOfDouble
    {
        /// <summary>
        /// Always returns true. The string has two decimals and uses the group separator of the
        /// culture from CultureInfoManager.
        /// </summary>
        public static bool TryParse(this double value, out string stringValue) 
        {
            stringValue = value.ToString("N2", CultureInfoManager.CurrentCultureInfo);

            return true;
        }

        /// <summary>
        /// An helper to round double to long (https://support.microsoft.com/en-us/kb/196652)
        /// </summary>
        /// <param name="value">Value to round</param>
        /// <returns></returns>
        internal static long Round(this double value) 
        {
            // Truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
            if (value >= 0.0)
            {
                return (long)Math.Floor(value);
            }

            return (long) Math.Ceiling(value);
        }
    }
}
