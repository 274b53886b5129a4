using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Common.Utils
{
    /// <summary>
    /// Méthodes d'extension utilitaires employées par les objets métier.
    /// </summary>
    public static class ExtensionsUtils
    {
        /// <summary>
        /// Convertit un texte en valeur d'énumération : le texte est comparé à la valeur
        /// d'EnumMember de chaque membre (le code échangé, ex. "EN_COURS"), puis au nom du membre
        /// sans tenir compte de la casse. Un texte vide ou inconnu donne la valeur par défaut.
        /// </summary>
        public static T ToEnum<T>(this string value, T defaultValue) where T : struct
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EnumMemberAttribute enumMember = (EnumMemberAttribute)Attribute.GetCustomAttribute(field, typeof(EnumMemberAttribute));
                if (enumMember != null && enumMember.Value == value)
                {
                    return (T)field.GetValue(null);
                }
            }

            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (string.Equals(field.Name, value, StringComparison.OrdinalIgnoreCase))
                {
                    return (T)field.GetValue(null);
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Indique si la collection contient tous les éléments donnés.
        /// </summary>
        public static bool ContainsAll<T>(this IEnumerable<T> source, IEnumerable<T> items)
        {
            return items.All(source.Contains);
        }
    }
}
