using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Méthodes de List&lt;T&gt; offertes aux listes des objets métier, déclarées en IList&lt;T&gt;.
    /// </summary>
    public static class ExtensionsOfIList
    {
        /// <summary>
        /// Forme List&lt;T&gt; d'une liste, pour la sérialisation : une liste nulle donne null.
        /// </summary>
        public static List<T> ConvertToList<T>(this IList<T> list)
        {
            if (list == null)
            {
                return null;
            }

            return list as List<T> ?? new List<T>(list);
        }

        /// <summary>
        /// Premier élément qui vérifie la condition, ou la valeur par défaut de T.
        /// </summary>
        public static T Find<T>(this IList<T> list, Predicate<T> match)
        {
            return list.FirstOrDefault(item => match(item));
        }

        /// <summary>
        /// Tous les éléments qui vérifient la condition.
        /// </summary>
        public static List<T> FindAll<T>(this IList<T> list, Predicate<T> match)
        {
            return list.Where(item => match(item)).ToList();
        }
    }
}
