/*
 * Reflection helpers that find the entry assembly through the current AppDomain's manager and that
 * test types and properties for a given attribute. GetTypesMarkedWithAttribute builds on the type
 * check, and both TryGetAttribute overloads accept only a single matching attribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.Reflection
{
    public static class ReflectionHelper
    {
        #region Public static methods

        public static Assembly GetEntryAssembly()
        {
            // The assembly comes from the AppDomainManager, so a domain without a manager gives
            // null.
            if (AppDomain.CurrentDomain.DomainManager != null)
            {
                return AppDomain.CurrentDomain.DomainManager.EntryAssembly;
            }

            return null;
        }

        public static String GetEntryAssemblyName()
        {
            Assembly entryAssembly = GetEntryAssembly();
            if (entryAssembly == null)
            {
                return String.Empty;
            }
            else
            {
                // ManifestModule.Name is the module's file name and includes its extension.
                return entryAssembly.ManifestModule.Name;
            }
        }

        #region Assembly extensions

        /// <summary>
        /// Lazy: the types are scanned only while the result is enumerated. Assembly.GetTypes
        /// throws ReflectionTypeLoadException if some types cannot be loaded.
        /// </summary>
        public static IEnumerable<Type> GetTypesMarkedWithAttribute<T>(this Assembly assembly, Boolean inherit) where T : Attribute
        {
            if (assembly == null)
            {
                yield break;
            }

            foreach (Type type in assembly.GetTypes())
            {
                if (type.IsMarkedWithAttribute<T>(inherit))
                {
                    yield return type;
                }
            }
        }

        #endregion Assembly extensions

        #region Type extensions

        public static Boolean IsMarkedWithAttribute<T>(this Type type, Boolean inherit) where T : Attribute
        {
            if (type == null)
            {
                return false;
            }

            object[] attributes = type.GetCustomAttributes(typeof(T), inherit);
            return attributes != null && attributes.Length > 0;
        }

        public static Boolean IsMarkedWithAttribute<T>(this PropertyInfo propertyInfo, Boolean inherit) where T : Attribute
        {
            if (propertyInfo == null)
            {
                return false;
            }

            object[] attributes = propertyInfo.GetCustomAttributes(typeof(T), inherit);
            return attributes != null && attributes.Length > 0;
        }

        /// <summary>
        /// Inherited attributes are ignored.
        /// </summary>
        public static Boolean TryGetAttribute<T>(this Type type, out T attribute) where T : Attribute
        {
            return TryGetAttribute(type, false, out attribute);
        }

        public static Boolean TryGetAttribute<T>(this Type type, Boolean inherit, out T attribute) where T : Attribute
        {
            attribute = null;
            if (type == null)
            {
                return false;
            }

            object[] attributes = type.GetCustomAttributes(typeof(T), inherit);
            // Returns false when there are zero matches or more than one; in either case attribute
            // stays null.
            if (attributes.Length != 1)
            {
                return false;
            }

            attribute = (T)attributes[0];
            return true;
        }

        #endregion Type extensions

        #endregion Public static methods
    }
}
