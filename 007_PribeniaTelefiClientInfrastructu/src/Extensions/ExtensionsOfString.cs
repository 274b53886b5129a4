using System;
using System.Text;

namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Extensions pour le System.String
    /// </summary>
    public static class ExtensionsOfString
    {

        /// <summary>
        /// Convertit une chaine vide en null
        /// </summary>
        /// <param name="s">Chaine à tester</param>
        /// <returns>
        /// S'il s'agit d'une chaine vide null est retourné
        /// Sinon la chaine elle-même est retournée
        /// </returns>
        public static string AsNullIfEmpty(this string s)
        {
            // Both null and "" map to null, so callers only have to test for null.
            if (string.IsNullOrEmpty(s)) return null;

            return s;
        }

        /// <summary>
        /// Ajoute la notion de Contains avec StringComparison
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="value">valeur à tester</param>
        /// <param name="comparisonType">type de comparaison</param>
        /// <returns>booléen</returns>
        public static bool Contains(
            this String source,
            String value,
            StringComparison comparisonType)
        {
            // A null on either side gives false rather than the exception IndexOf would throw.
            if (source == null || value == null)
                return false;

            // Follows IndexOf, so an empty value is found at index 0 and gives true.
            return source.IndexOf(value, comparisonType) >= 0;
        }

        /// <summary>
        /// Passage de la première lettre en majuscule
        /// </summary>
        /// <param name="text">Texte à transformer</param>
        /// <returns>Texte transformé</returns>
        public static string ToFirstToUpper(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            // A single character needs no second part, so it is upper-cased whole.
            if (text.Length == 1)
                return text.ToUpper();

            // Only the first character changes and the rest keeps its case, e.g. "hELLO" becomes
            // "HELLO" and "abc" becomes "Abc". ToUpper uses the current culture.
            text = text.Substring(0, 1).ToUpper() + text.Substring(1, text.Length - 1);

            return text;
        }

        /// <summary>
        /// Retourne le texte formaté en insérant les paramètres
        /// </summary>
        /// <param name="formatMessage">Texte à formater contenant des accolades</param>
        /// <param name="formatArgs">Tableau d'objets à insérer dans les accolades. Si null la chaine est retournée telle quelle</param>
        /// <returns>
        /// La chaine formatée. En aucun cas une exception n'est levée.
        /// Dans le cas où l'insertion n'est pas possible, une version spéciale est retournée indiquant le format et les paramètres.</returns>
        public static string ToSafeFormat(this string formatMessage, params object[] formatArgs)
        {
            try
            {
                // With no argument array the message comes back unformatted, so its braces are
                // never parsed.
                if (formatArgs == null) return formatMessage ?? String.Empty;
                return String.Format(formatMessage ?? String.Empty, formatArgs);
            }
            catch
            {
                // On a format error the result is the message in quotes followed by the numbered
                // arguments, e.g. "'{1}': 0='a'".
                return new StringBuilder("'").Append(formatMessage ?? "<null>").Append("': ").AppendArray(formatArgs).ToString();
            }
        }

        /// <summary>
        /// Retourne le texte tronqué en début de word
        /// </summary>
        /// <param name="text">texte à tronquer</param>
        /// <param name="maxLength">longueur maximale</param>
        /// <param name="ellipsis">chaine à ajouter en fin de texte</param>
        /// <returns>le texte ajusté</returns>
        public static string WordEllipsis(this String text, Int32 maxLength, String ellipsis = "...")
        {
            if (String.IsNullOrEmpty(text)) return text;
            var result = String.Empty;
            // Text that already fits comes back unchanged, with no ellipsis added.
            if (text.Length <= maxLength)
                result = text;
            else if (maxLength <= ellipsis.Length)
                result = ellipsis.Substring(0, maxLength);
            else
            {
                // Room is kept for the ellipsis. With maxLength 10 and "..." only the first 7
                // characters are searched for a space.
                result = text.Substring(0, maxLength - ellipsis.Length);
                var lastIndex = result.LastIndexOf(' ');
                // With no space in the kept part, nothing of the text is kept and only the
                // ellipsis is returned.
                if (lastIndex < 0) lastIndex = 0;
                // Trailing punctuation is trimmed so that nothing like ",..." appears. The result
                // is never longer than maxLength.
                result = result.Substring(0, lastIndex).Trim('.', ',', '!', '?') + ellipsis;
            }
            return result;
        }

        /// <summary>
        /// Retourne le texte concaténé avec les éléments fournis
        /// </summary>
        /// <param name="sb">constructeur de chaine</param>
        /// <param name="elements">éléments à concaténer</param>
        /// <returns>la chaine concaténée</returns>
        private static StringBuilder AppendArray(this StringBuilder sb, params object[] elements)
        {
            // A null builder is passed back as it is, so the error path in ToSafeFormat does not
            // throw here.
            if (sb == null) return sb;

            if (elements != null && elements.Length > 0)
                for (var i = 0; i < elements.Length; i++)
                {
                    var element = elements[i];
                    // Each element is written with its index as "i='value'", and null elements are
                    // shown as <null>.
                    sb.Append(i).Append("='").Append(element.ToSafeString("<null>")).Append("'");
                    if (i != elements.Length - 1)
                        sb.Append(" / ");
                }

            return sb;
        }
    }
}
