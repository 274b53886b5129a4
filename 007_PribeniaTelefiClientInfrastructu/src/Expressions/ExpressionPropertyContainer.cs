using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.Expressions
{
    /// <summary>
    /// Définition d'un conteneur de valeurs
    /// </summary>
    /// <typeparam name="TValue">type</typeparam>
    public class ExpressionPropertyContainer<TValue> : IExpressionPropertyContainer<TValue>
    {
        /// <summary>
        /// The exact lambda type that every key must have. Other expressions are rejected.
        /// </summary>
        private readonly Type ExpressionType;

        /// <summary>
        /// Keys are property paths, so two separately built lambdas for the same path find the same
        /// entry.
        /// </summary>
        private readonly Dictionary<PropertyPathInfo, TValue> Container = new Dictionary<PropertyPathInfo, TValue>();

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="expressionType">type associé</param>
        public ExpressionPropertyContainer(Type expressionType)
        {
            if (expressionType == null) throw new ArgumentNullException("expressionType");
            // Only lambda types are accepted, because every operation turns its key into a
            // PropertyPathInfo.
            if (!typeof(LambdaExpression).IsAssignableFrom(expressionType))
                throw new ArgumentException("expressionType doit être de type " + typeof(LambdaExpression), "expressionType");

            this.ExpressionType = expressionType;
        }

        #region IExpressionPropertyContainer

        /// <summary>
        /// Retourne le nombre d'éléments
        /// </summary>
        public int Count
        {
            get
            {
                return this.Container.Count;
            }
        }

        /// <summary>
        /// Retourne le nombre d'éléments
        /// </summary>
        int IExpressionPropertyContainer<TValue>.Count
        {
            get
            {
                return this.Count;
            }
        }

        /// <summary>
        /// Ajoute une propriété contenant une valeur
        /// </summary>
        /// <param name="expression">Expression de la propriété</param>
        /// <param name="value">valeur associée</param>
        public void Add(LambdaExpression expression, TValue value)
        {
            if (expression == null) return;
            this.ThrowIfIncorrectExpressionType(expression);
            // A duplicate path is ignored without error and the first value stays, so Add never
            // replaces an entry.
            if (this.ContainsKey(expression)) return;
            var key = PropertyPathInfo.Create(expression);
            this.Container.Add(key, value);
        }

        /// <summary>
        /// Retourne <c>true</c> si l'expression est présente dans le conteneur
        /// </summary>
        /// <param name="expression">expression lambda</param>
        /// <returns>présence de l'expression</returns>
        public bool ContainsKey(LambdaExpression expression)
        {
            // Existence is checked through the key lookup alone, so a stored default value still
            // counts as present.
            TValue value;
            return this.TryGetValue(expression, out value);
        }

        /// <summary>
        /// Retourne <c>true</c> si la valeur est contenu dans le conteneur
        /// </summary>
        /// <param name="value">valeur</param>
        /// <returns>présence</returns>
        public bool ContainsValue(TValue value)
        {
            // Compares values with the default equality comparer for TValue and scans every entry.
            return this.Container.ContainsValue(value);
        }

        /// <summary>
        /// Retourne la valeur associée à l'expression
        /// </summary>
        /// <param name="expression">expression</param>
        /// <returns>valeur attendue, défaut si pas trouvé</returns>
        public TValue GetValue(LambdaExpression expression)
        {
            // A missing key and a stored default value give the same result. Use TryGetValue to
            // tell them apart.
            TValue value;
            this.TryGetValue(expression, out value);
            return value;
        }

        /// <summary>
        /// Vérifie la présence d'une clé et retourne la valeur associée
        /// </summary>
        /// <param name="expression">expression</param>
        /// <param name="value">valeur sortie</param>
        /// <returns>Présence de valeur trouvée</returns>
        public bool TryGetValue(LambdaExpression expression, out TValue value)
        {

            // value is set first so that it is defined on every return path.
            value = default(TValue);

            // A null expression is treated as absent here, before the type check could throw.
            if (expression == null)
                return false;
            this.ThrowIfIncorrectExpressionType(expression);
            var key = PropertyPathInfo.Create(expression);
            if (!this.Container.ContainsKey(key)) return false;
            value = this.Container[key];
            return true;
        }

        /// <summary>
        /// Vérifie que le type de l'expression est de même type que le conteneur
        /// </summary>
        /// <param name="expression">expression</param>
        private void ThrowIfIncorrectExpressionType(LambdaExpression expression)
        {
            if (expression == null) throw new ArgumentNullException("expression");
            // The match must be exact, so a derived or different lambda type throws even when it
            // is assignable.
            if (expression.GetType() != this.ExpressionType)
                throw new ArgumentException("expression must be of type " + this.ExpressionType, "expression");
        }

        #endregion

        #region IExpressionPropertyContainer<TValue>
        void IExpressionPropertyContainer<TValue>.Add<S>(Expression<Func<S, object>> expression, TValue value)
        {
            this.Add(expression, value);
        }

        bool IExpressionPropertyContainer<TValue>.ContainsKey<S>(Expression<Func<S, object>> expression)
        {
            return this.ContainsKey(expression);
        }

        bool IExpressionPropertyContainer<TValue>.ContainsValue(TValue value)
        {
            return this.ContainsValue(value);
        }

        TValue IExpressionPropertyContainer<TValue>.GetValue<S>(Expression<Func<S, object>> expression)
        {
            return this.GetValue(expression);
        }

        bool IExpressionPropertyContainer<TValue>.TryGetValue<S>(Expression<Func<S, object>> expression, out TValue value)
        {
            value = default(TValue);
            return this.TryGetValue(expression, out value);
        }

        IEnumerable<KeyValuePair<Expression<Func<T, object>>, TValue>> IExpressionPropertyContainer<TValue>.GetEnumerator<T>()
        {
            // If T does not match the container's lambda type, nothing is yielded and no exception
            // is thrown.
            if (!typeof(Expression<Func<T, object>>).IsAssignableFrom(this.ExpressionType)) yield break;
            foreach (var kvp in this.Container)
                yield return new KeyValuePair<Expression<Func<T, object>>, TValue>((object)kvp.Key.PropertyPath as Expression<Func<T, object>>, kvp.Value);
        }

        #endregion
    }

    /// <summary>
    /// Extension de conteneur d'expressions permettant de spécifier le type de l'objet.
    /// </summary>
    /// <typeparam name="T">type de l'objet source</typeparam>
    /// <typeparam name="TValue">type de la valeur</typeparam>
    public class ExpressionPropertyContainer<T, TValue> : ExpressionPropertyContainer<TValue>, IExpressionPropertyContainer<T, TValue>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExpressionPropertyContainer()
            : base(typeof(Expression<Func<T, object>>))
        { }

        /// <summary>
        /// Ajoute une expression à la collection
        /// </summary>
        /// <param name="expression">expression</param>
        /// <param name="value">valeur associée</param>
        public void Add(Expression<Func<T, object>> expression, TValue value)
        {
            base.Add(expression, value);
        }

        /// <summary>
        /// Indique si la clé est présente dans la collection
        /// </summary>
        /// <param name="expression">expression</param>
        /// <returns>présence de la valeur</returns>
        public bool ContainsKey(Expression<Func<T, object>> expression)
        {
            // Goes through the typed TryGetValue, so presence has the same meaning as in the base
            // class.
            TValue value;
            return this.TryGetValue(expression, out value);
        }

        /// <summary>
        /// Retourne la valeur associée à la clé
        /// </summary>
        /// <param name="expression">expression</param>
        /// <returns>Valeur de la clé passée en paramètre</returns>
        public TValue GetValue(Expression<Func<T, object>> expression)
        {
            TValue value;
            this.TryGetValue(expression, out value);
            return value;
        }

        /// <summary>
        /// Vérifie la présence d'une clé et retourne la valeur associée
        /// </summary>
        /// <param name="expression">expression</param>
        /// <param name="value">valeur de la clé passée en paramètre</param>
        /// <returns>Présence de valeur trouvée</returns>
        public bool TryGetValue(Expression<Func<T, object>> expression, out TValue value)
        {
            return base.TryGetValue(expression, out value);
        }

    }
}
