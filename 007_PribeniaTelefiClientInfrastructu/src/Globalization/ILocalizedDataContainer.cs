namespace Pribenia.Telefi.Client.Infrastructure.Globalization
{
    using System;
    using System.Globalization;
    using System.Linq.Expressions;

    /// <summary>
    /// Représente un container de données localisées pour les objets de type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">Le type d'objet associé aux données localisées.</typeparam>
    public interface ILocalizedDataContainer<T>
    {
        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiés ou les paramètres de localisation courants.
        /// </summary>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation spécifiés ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        object GetLocalizedData(Expression<Func<T, object>> expression);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiés ou les paramètres de localisation courants.
        /// </summary>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <param name="cultureInfo">Les paramètres de localisation de la donnée à retourner.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation spécifiés ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        object GetLocalizedData(Expression<Func<T, object>> expression, CultureInfo cultureInfo);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiées ou les paramètres de localisation courants.
        /// </summary>
        /// <typeparam name="S">Le type de la donnée à localiser.</typeparam>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation spécifiées ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        S GetLocalizedData<S>(Expression<Func<T, object>> expression);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiées ou les paramètres de localisation courants.
        /// </summary>
        /// <typeparam name="S">Le type de la donnée à localiser.</typeparam>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <param name="cultureInfo">Les paramètres de localisation de la donnée à retourner.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation spécifiées ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        S GetLocalizedData<S>(Expression<Func<T, object>> expression, CultureInfo cultureInfo);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiés ou les paramètres de localisation courants.
        /// </summary>
        /// <typeparam name="S">Le type de la donnée à localiser.</typeparam>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <param name="defaultValue">La donnée par défaut s'il n'est pas possible de localiser la donnée.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        S GetLocalizedDataOrDefault<S>(Expression<Func<T, object>> expression, S defaultValue);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiées ou les paramètres de localisation courants.
        /// </summary>
        /// <typeparam name="S">Le type de la donnée à localiser.</typeparam>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <param name="cultureInfo">Les paramètres de localisation de la donnée à retourner.</param>
        /// <param name="defaultValue">La donnée par défaut s'il n'est pas possible de localiser la donnée.</param>
        /// <returns> La valeur localisée correspondante pour les paramètres de localisation spécifiées ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        S GetLocalizedDataOrDefault<S>(Expression<Func<T, object>> expression, CultureInfo cultureInfo, S defaultValue);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiéss ou les paramètres de localisation courants.
        /// </summary>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        string GetLocalizedString(Expression<Func<T, object>> expression);

        /// <summary>
        /// Obtient la valeur localisée de la donnée pointée par l'expression donnée et pour les paramètres de localisation spécifiées ou les paramètres de localisation courants.
        /// </summary>
        /// <param name="expression">La propriété pointée par l'expression.</param>
        /// <param name="cultureInfo">Les paramètres de localisation de la donnée à retourner.</param>
        /// <returns>La valeur localisée correspondante pour les paramètres de localisation spécifiées ou les paramètres de localisation courants ou la valeur par défaut de <typeparamref name="T"/> si la donnée localisée n'a pas pu être trouvée.</returns>
        string GetLocalizedString(Expression<Func<T, object>> expression, CultureInfo cultureInfo);

        /// <summary>
        /// Copies a new string into the string data field.
        /// </summary>
        /// <param name="cultureInfo">Les paramètres de localisation pour la donnée à enregistrer.</param>
        /// <param name="localizedPropertyMetadata">The localized property metadata.</param>
        /// <param name="localizedData">La donnée à enregistrer (correspondante à la propriété pointée par <paramref name="localizedPropertyMetadata"/>).</param>
        void RegisterLocalizedData(CultureInfo cultureInfo, LocalizedPropertyMetadata<T> localizedPropertyMetadata, object localizedData);
    }
}
