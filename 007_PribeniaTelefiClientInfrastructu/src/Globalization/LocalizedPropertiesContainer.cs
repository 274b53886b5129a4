
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    /// <summary>
    /// Représente un conteneur utilitaire permettant de stocker des données localisées.
    /// </summary>
    /// <typeparam name="T">Le type propriétaire des propriétés localisées.</typeparam>
    public sealed class LocalizedPropertiesContainer<T> : ILocalizedDataContainer<T>
    {
        /// <summary>
        /// Handed to each LocalizedProperty as its fallback culture.
        /// </summary>
        private readonly CultureInfo _invariantCultureInfo;
        /// <summary>
        /// Readers only have an expression and infer a property name from it, so they reach
        /// metadata through this map.
        /// </summary>
        private readonly Dictionary<String, LocalizedPropertyMetadata<T>> _localizedPropertyMetadatasByPropertyName = new Dictionary<String, LocalizedPropertyMetadata<T>>();
        /// <summary>
        /// One LocalizedProperty per metadata, holding that property's values for every culture.
        /// </summary>
        private readonly Dictionary<LocalizedPropertyMetadata<T>, LocalizedProperty<T>> _localizedProperties = new Dictionary<LocalizedPropertyMetadata<T>, LocalizedProperty<T>>();
        
        #region Constructeurs.

        /// <summary>
        /// Construit une instance de la classe <see cref="LocalizedPropertiesContainer{T}"/> en fournissant la culture invariante.
        /// </summary>
        /// <param name="invariantCultureInfo">Un <see cref="CultureInfo"/> représentant la culture invariante.</param>
        public LocalizedPropertiesContainer(CultureInfo invariantCultureInfo)
        {
            if (invariantCultureInfo == null) throw new ArgumentNullException("invariantCultureInfo");

            _invariantCultureInfo = invariantCultureInfo;
        }

        #endregion

        #region Propriétés.

        private Dictionary<LocalizedPropertyMetadata<T>, LocalizedProperty<T>> LocalizedProperties
        {
            get { return _localizedProperties; }
        }

        private Dictionary<String, LocalizedPropertyMetadata<T>> LocalizedPropertyMetadatasByPropertyName
        {
            get { return _localizedPropertyMetadatasByPropertyName; }
        }

        private CultureInfo InvariantCultureInfo
        {
            get { return _invariantCultureInfo; }
        }

        #endregion

        #region Implémentation de ILocalizedDataContainer<T>.

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        public Object GetLocalizedData(Expression<Func<T, Object>> expression)
        {
            // Culture selection and fallback happen inside LocalizedProperty, not in this
            // container.
            return GetLocalizedProperty(expression).GetLocalizedData();
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> associée à la donnée localisée.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        public Object GetLocalizedData(Expression<Func<T, Object>> expression, CultureInfo cultureInfo)
        {
            return GetLocalizedProperty(expression).GetLocalizedData(cultureInfo);
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <typeparam name="S">Le type de <see cref="Object"/> destiné à être retouné.</typeparam>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public S GetLocalizedData<S>(Expression<Func<T, Object>> expression)
        {
            return GetLocalizedProperty(expression).GetLocalizedData<S>();
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <typeparam name="S">Le type de <see cref="Object"/> destiné à être retouné.</typeparam>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> associée à la donnée localisée.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public S GetLocalizedData<S>(Expression<Func<T, Object>> expression, CultureInfo cultureInfo)
        {
            return GetLocalizedProperty(expression).GetLocalizedData<S>(cultureInfo);
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <typeparam name="S">Le type de <see cref="Object"/> destiné à être retouné.</typeparam>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <param name="defaultValue">La valeur à retourner dans le cas où il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public S GetLocalizedDataOrDefault<S>(Expression<Func<T, Object>> expression, S defaultValue)
        {
            return GetLocalizedProperty(expression).GetLocalizedDataOrDefault(defaultValue);
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <typeparam name="S">Le type de <see cref="Object"/> destiné à être retouné.</typeparam>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> associée à la donnée localisée.</param>
        /// <param name="defaultValue">La valeur à retourner dans le cas où il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public S GetLocalizedDataOrDefault<S>(Expression<Func<T, Object>> expression, CultureInfo cultureInfo, S defaultValue)
        {
            return GetLocalizedProperty(expression).GetLocalizedDataOrDefault(cultureInfo, defaultValue);
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="InvalidCastException">La donnée localisée n'est pas une chaîne de caractère.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public String GetLocalizedString(Expression<Func<T, Object>> expression)
        {
            return GetLocalizedProperty(expression).GetLocalizedString();
        }

        /// <summary>
        /// Récupère une valeur localisée de la propriété spécifiée par l'expression.
        /// </summary>
        /// <param name="expression">Une expression lambda représentant la propriété.</param>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> associée à la donnée localisée.</param>
        /// <returns>La valeur localisée de la propriété.</returns>
        /// <exception cref="ArgumentNullException">L'expression fournie est nulle.</exception>
        /// <exception cref="ArgumentException">L'expression fournie n'est pas une expression valide pour récupérer une propriété.</exception>
        /// <exception cref="InvalidCastException">La donnée localisée n'est pas une chaîne de caractère.</exception>
        /// <exception cref="LocalizationException">S'il n'existe pas de donnée pour la {CultureInfo.CurrentUICulture}, la langue associée à l'element Parent de l'application ou la culture invariante.</exception>
        public String GetLocalizedString(Expression<Func<T, Object>> expression, CultureInfo cultureInfo)
        {
            return GetLocalizedProperty(expression).GetLocalizedString(cultureInfo);
        }

        /// <summary>
        /// Enregistre une nouvelle valeur de la propriété associée à la métadonnées dans le contexte de la <see cref="CultureInfo"/> en lançant une exception quand une valeur existe déjà pour la cette culture.
        /// </summary>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> associée à la donnée localisée.</param>
        /// <param name="localizedPropertyMetadata">Métadonnées représentant la propriété.</param>
        /// <param name="localizedData">La nouvelle valeur de la propriété.</param>
        /// <exception cref="ArgumentNullException">Dans l'un des cas suivants:
        /// <para />* cultureInfo est null
        /// <para />* localizedData est null</exception>
        /// <exception cref="ArgumentException">La <see cref="CultureInfo"/> dispose déjà d'une valeur associée à la métadonnées.</exception>
        /// <exception cref="InvalidCastException">Le type de <see cref="Object"/> de valeur localisée n'est pas du même type que la propriété spécifiée par la métadonnées.</exception>
        public void RegisterLocalizedData(CultureInfo cultureInfo, LocalizedPropertyMetadata<T> localizedPropertyMetadata, Object localizedData)
        {
            // A null metadata throws on PropertyName. When a name is registered again, the
            // metadata already stored under it is kept.
            if (!LocalizedPropertyMetadatasByPropertyName.ContainsKey(localizedPropertyMetadata.PropertyName))
            {
                LocalizedPropertyMetadatasByPropertyName.Add(localizedPropertyMetadata.PropertyName, localizedPropertyMetadata);
            }

            // The property is created lazily, when the first value for this metadata arrives.
            if (!LocalizedProperties.ContainsKey(localizedPropertyMetadata))
            {
                LocalizedProperties.Add(localizedPropertyMetadata, new LocalizedProperty<T>(InvariantCultureInfo, localizedPropertyMetadata));
            }

            // Per the documented exceptions, LocalizedProperty rejects a culture that already has
            // a value and a value of the wrong type.
            LocalizedProperties[localizedPropertyMetadata].RegisterLocalizedData(cultureInfo, localizedData);
        }

        #endregion

        #region Méthodes.

        /// <summary>
        /// The name is inferred from the expression, and a name never registered throws
        /// ArgumentException. Reads therefore reach the property of the metadata first stored under
        /// that name.
        /// </summary>
        private LocalizedProperty<T> GetLocalizedProperty(Expression<Func<T, Object>> expression)
        {
            String propertyName = LocalizedPropertyMetadata<T>.InferePropertyName(expression);

            if (!LocalizedPropertyMetadatasByPropertyName.ContainsKey(propertyName))
            {
                throw new ArgumentException(String.Format("Can't find this localizedPropertyMetadata '{0}'.", propertyName), "localizedPropertyMetadata");
            }

            // Both maps are filled together when data is registered, so a name found here always
            // has a property.
            return LocalizedProperties[LocalizedPropertyMetadatasByPropertyName[propertyName]];
        }

        #endregion
    }
}
