/*
 * Works out a view-model name from its type. A single ViewModelNameCustomizeAttribute with a
 * non-empty NameCustomize wins. Otherwise a trailing "ViewModel" is cut off the type name, so
 * "CustomerViewModel" gives "Customer", "Customer" stays unchanged, and a type named just
 * "ViewModel" gives an empty string.
 */
using System;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM
{
    static class Extensions
    {
        internal static string GetViewModelNameFromViewModelType(this Type viewModelType)
        {
            var attributes = viewModelType.GetCustomAttributes(typeof(ViewModelNameCustomizeAttribute), false);

            if (attributes.Length == 1)
            {
                var nameCustomize = ((ViewModelNameCustomizeAttribute)attributes[0]).NameCustomize;

                if (!string.IsNullOrEmpty(nameCustomize))
                    return nameCustomize;
            }

            var viewModelName = viewModelType.Name;

            if (!viewModelName.EndsWith("ViewModel"))
                return viewModelName;

            return viewModelName.Substring(0, (viewModelName.Length - "ViewModel".Length));
        }
    }
}
