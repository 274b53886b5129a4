using System;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Extensions pour les types
    /// </summary>
    public static class ExtensionsOfType
    {
        /// <summary>
        /// Vérifie si le type accepte la valeur null
        /// </summary>
        /// <param name="type">type</param>
        /// <returns>booléen</returns>
        public static bool IsNullableType(this Type type)
        {
            // Reference types and Nullable<T> accept null. Other value types, such as int or
            // structs, do not.
            if (type == null) throw new ArgumentNullException("type");

            // && binds tighter than ||, so the generic test applies only to value types.
            return !type.IsValueType || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
