namespace Pribenia.Telefi.Client.Infrastructure.Expressions
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Représente un conteneur expressions (clé) / valeurs.
    /// </summary>
    /// <typeparam name="TValue">Le type des valeurs contenues.</typeparam>
    public interface IExpressionPropertyContainer<TValue>
    {
        /// <summary>
        /// Gets the count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Ajoute une expression associé au valeur souhaitée.
        /// </summary>
        /// <param name="expression">La <see cref="Expression"/> visée.</param>
        /// <param name="value">La valeur associé à l'expression.</param>
        void Add(LambdaExpression expression, TValue value);

        /// <summary>
        /// Ajoute une expression associé au valeur souhaitée.
        /// </summary>
        /// <typeparam name="T">Le type de "person".</typeparam>
        /// <param name="expression">La <see cref="Expression"/> visée.</param>
        /// <param name="value">La valeur associé à l'expression.</param>
        void Add<T>(Expression<Func<T, object>> expression, TValue value);

        /// <summary>
        /// Indique si l'expression spécifié possède une valeur.
        /// </summary>
        /// <param name="expression">L'exppresion à valider.</param>
        /// <returns><c>true</c>Si l'expression possède une valeur associé, sinon <c>false</c>.</returns>
        bool ContainsKey(LambdaExpression expression);

        /// <summary>
        /// Indique si l'expression spécifié possède une valeur.
        /// </summary>
        /// <typeparam name="T">Le type d'object conteneur.</typeparam>
        /// <param name="expression">L'exppresion à valider.</param>
        /// <returns><c>true</c>Si l'expression possède une valeur associé, sinon <c>false</c>.</returns>
        bool ContainsKey<T>(Expression<Func<T, object>> expression);

        /// <summary>
        /// Indique si le conteneur contient la valeur spécifié.
        /// </summary>
        /// <param name="value">La valeur à chercher dans le conteneur.</param>
        /// <returns><c>true</c>Si la valeur est contenu dans le conteneur, sinon <c>false</c>.</returns>
        bool ContainsValue(TValue value);

        /// <summary>
        /// Parcours l'ensemble des clés (<see cref="Expression"/>) par type passée en paramètre.
        /// </summary>
        /// <typeparam name="T">Le type cible.</typeparam>
        /// <returns>La liste des expressions référencé pour le type cible.</returns>
        IEnumerable<KeyValuePair<Expression<Func<T, object>>, TValue>> GetEnumerator<T>();

        /// <summary>
        /// Obtient la valeur associée à l'expression riche fournit.
        /// </summary>
        /// <param name="expression">L'expression riche dont on souhaite obtenir la valeur associé.</param>
        /// <returns>La valeur associée à l'expression riche fournit.</returns>
        TValue GetValue(LambdaExpression expression);

        /// <summary>
        /// Obtient la valeur associée à l'expression riche fournit.
        /// </summary>
        /// <typeparam name="T">Le type d'objet à associé à l'expression.</typeparam>
        /// <param name="expression">L'expression riche dont on souhaite obtenir la valeur associé.</param>
        /// <returns>La valeur associée à l'expression riche fournit.</returns>
        TValue GetValue<T>(Expression<Func<T, object>> expression);

        /// <summary>
        /// Tente de trouver la valeur associée à l'expression fournit.
        /// </summary>
        /// <param name="expression">L'expression visée.</param>
        /// <param name="value">La valeur trouvée.</param>
        /// <returns><c>true</c>Si la valeur est trouvée, sinon <c>false</c>.</returns>
        bool TryGetValue(LambdaExpression expression, out TValue value);

        /// <summary>
        /// Tente de trouver la valeur associée à l'expression fournit.
        /// </summary>
        /// <typeparam name="T">Le type d'objet visé par l'expression.</typeparam>
        /// <param name="expression">L'expression visée.</param>
        /// <param name="value">La valeur trouvée.</param>
        /// <returns><c>true</c>Si la valeur est trouvée, sinon <c>false</c>.</returns>
        bool TryGetValue<T>(Expression<Func<T, object>> expression, out TValue value);
    }

    /// <summary>
    /// Représente un conteneur expressions (clé) / valeurs.
    /// </summary>
    /// <typeparam name="T">Le type d'objet associé aux valeurs contenues.</typeparam>
    /// <typeparam name="TValue">Le type des valeurs contenues.</typeparam>
    public interface IExpressionPropertyContainer<T, TValue>
    {
        /// <summary>
        /// Gets the count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Ajoute une expression associé au valeur souhaitée.
        /// </summary>
        /// <param name="expression">La <see cref="Expression"/> visée.</param>
        /// <param name="value">La valeur associé à l'expression.</param>
        void Add(Expression<Func<T, object>> expression, TValue value);

        /// <summary>
        /// Indique si l'expression spécifié possède une valeur.
        /// </summary>
        /// <param name="expression">L'exppresion à valider.</param>
        /// <returns><c>true</c>Si l'expression possède une valeur associé, sinon <c>false</c>.</returns>
        bool ContainsKey(Expression<Func<T, object>> expression);

        /// <summary>
        /// Indique si le conteneur contient la valeur spécifié.
        /// </summary>
        /// <param name="value">La valeur à chercher dans le conteneur.</param>
        /// <returns><c>true</c>Si la valeur est contenu dans le conteneur, sinon <c>false</c>.</returns>
        bool ContainsValue(TValue value);

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        TValue GetValue(Expression<Func<T, object>> expression);

        /// <summary>
        /// Tente de trouver la valeur associée à l'expression fournit.
        /// </summary>
        /// <param name="expression">L'expression visée.</param>
        /// <param name="value">La valeur trouvée.</param>
        /// <returns><c>true</c>Si la valeur est trouvée, sinon <c>false</c>.</returns>
        bool TryGetValue(Expression<Func<T, object>> expression, out TValue value);
    }
}
