/*
 * Converts arbitrary values to a requested type without throwing, and turns possibly-null values
 * into text. The generic TryCast, Cast and CastOrDefault overloads all go through the private
 * non-generic TryCast, which tries in turn null or DBNull, a value already of the type, enum
 * conversion, then Convert.ChangeType in the current culture, turning conversion exceptions into
 * false. Cast throws InvalidCastException on failure, CastOrDefault returns the caller's default,
 * and ToSafeString returns the given text (empty by default) for null.
 */
using System;
using System.Globalization;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Some extensions on <see cref="System.Object"/> type: conversions that do not throw and safe text.
    /// </summary>
    public static class ExtensionsOfObject
    {
        /// <summary>
        /// Converts value to T: a T as is, null (or DBNull) to null for a reference or nullable type, an enum
        /// from its name or number, otherwise through <see cref="Convert.ChangeType(object, Type, IFormatProvider)"/>
        /// with the current culture. False when no conversion applies.
        /// </summary>
        public static bool TryCast<T>(this object value, out T result)
        {
            object converted;
            if (TryCast(value, typeof(T), out converted))
            {
                // The private TryCast yields null only when T is a reference or nullable type, so
                // this cast cannot fail on a null result.
                result = (T)converted;
                return true;
            }

            result = default(T);
            return false;
        }

        public static T Cast<T>(this object value)
        {
            T result;
            if (!value.TryCast(out result))
                throw new InvalidCastException(String.Format("Impossible de convertir '{0}' en {1}", value, typeof(T)));

            return result;
        }

        public static T CastOrDefault<T>(this object value, T defaultValue)
        {
            T result;
            return value.TryCast(out result) ? result : defaultValue;
        }

        public static object CastOrDefault(this object value, Type type, object defaultValue)
        {
            object result;
            return TryCast(value, type, out result) ? result : defaultValue;
        }

        public static string ToSafeString(this object value)
        {
            return value.ToSafeString(String.Empty);
        }

        public static string ToSafeString(this object value, string nullValue)
        {
            return value == null ? nullValue : value.ToString();
        }

        public static string ToSafeString<T>(this T value, Func<T, string> toString)
        {
            return value.ToSafeString(toString, String.Empty);
        }

        public static string ToSafeString<T>(this T value, Func<T, string> toString, string nullValue)
        {
            return value == null ? nullValue : toString(value);
        }

        private static bool TryCast(object value, Type type, out object result)
        {
            result = null;
            Type underlyingType = Nullable.GetUnderlyingType(type);
            bool acceptsNull = !type.IsValueType || underlyingType != null;

            if (value == null || value is DBNull)
            {
                if (!acceptsNull) return false;
                // For a Nullable<T> type, Activator.CreateInstance gives an empty nullable, which
                // boxes to null, so both branches produce null.
                result = type.IsValueType ? Activator.CreateInstance(type) : null;
                return true;
            }

            if (type.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }

            // Nullable targets convert through their underlying type: "12" to int? becomes
            // ChangeType("12", typeof(int)), whose boxed int is accepted as an int?.
            Type targetType = underlyingType ?? type;
            try
            {
                if (targetType.IsEnum)
                {
                    var text = value as string;
                    if (text != null)
                    {
                        // Enum.IsDefined is case-sensitive, so a name must match a member exactly
                        // even though Parse ignores case; an integer string passes too, and "12"
                        // yields the value 12 even when no member has it.
                        if (!Enum.IsDefined(targetType, text) && !IsInteger(text)) return false;
                        result = Enum.Parse(targetType, text, true);
                    }
                    else
                    {
                        // Enum.ToObject takes integral values; other types throw an
                        // ArgumentException, which the catch below turns into false.
                        result = Enum.ToObject(targetType, value);
                    }
                    return true;
                }

                // Blank text never becomes a number or date: "" or "  " to int gives false instead
                // of reaching ChangeType.
                if (value is string && String.IsNullOrWhiteSpace((string)value) && targetType != typeof(string))
                {
                    return false;
                }

                if (value is IConvertible)
                {
                    // The current culture decides separators: under fr-FR, "1,5" converted to
                    // decimal gives 1.5.
                    result = Convert.ChangeType(value, targetType, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }

            // A value that is not IConvertible and not already of the type has no conversion path.
            return false;
        }

        private static bool IsInteger(string text)
        {
            long number;
            // Invariant culture with Integer style accepts a sign and surrounding spaces ("-3"),
            // but not "3.0" or group separators.
            return Int64.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }
    }
}
