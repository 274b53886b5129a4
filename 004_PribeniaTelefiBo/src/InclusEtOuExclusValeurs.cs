namespace Pribenia.Telefi.Bo
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Classe métier représentant un critère de recherche pour les requêtes simples.
    /// </summary>         
    public sealed class InclusEtOuExclusValeurs<T>
    {
        /// <summary>
        /// The _exclus
        /// </summary>
        private List<T> _exclus;

        /// <summary>
        /// The _inclus
        /// </summary>
        private List<T> _inclus;

        /// <summary>
        /// Gets a value indicating whether a criterion is defined.
        /// </summary>
        /// <value><c>true</c> if a criterion is defined; otherwise, <c>false</c>.</value>
        public bool ADefinitCritere
        {
            // A criterion counts as defined when a null rule is set, even if both lists are empty.
            get { return AutoriseNull.HasValue || AValeurIncluse || AValeurExcluse; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [autorise null].
        /// </summary>
        /// <value><c>true</c> if [autorise null]; otherwise, <c>false</c>.</value>
        public bool? AutoriseNull { get; set; }

        /// <summary>
        /// Gets a value indicating whether an excluded value exists.
        /// </summary>
        /// <value><c>true</c> if an excluded value exists; otherwise, <c>false</c>.</value>
        public bool AValeurExcluse
        {
            // Reads the field, not the property, so checking never creates an empty list.
            get { return _exclus != null && _exclus.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether an included value exists.
        /// </summary>
        /// <value><c>true</c> if an included value exists; otherwise, <c>false</c>.</value>
        public bool AValeurIncluse
        {
            get { return _inclus != null && _inclus.Count > 0; }
        }

        /// <summary>
        /// Gets or sets the exclus.
        /// </summary>
        /// <value>The exclus.</value>
        public List<T> Exclus
        {
            get
            {
                // Lazily created so callers can Add without a null check.
                if (_exclus == null) { _exclus = new List<T>(); }
                return _exclus;
            }
            set
            {
                // Assigning null resets the list to empty, so the getter never returns null.
                _exclus = value ?? new List<T>();
            }
        }

        /// <summary>
        /// Gets or sets the inclus.
        /// </summary>
        /// <value>The inclus.</value>
        public List<T> Inclus
        {
            get
            {
                if (_inclus == null) { _inclus = new List<T>(); }
                return _inclus;
            }
            set
            {
                // Assigning null resets the list to empty, so the getter never returns null.
                _inclus = value ?? new List<T>();
            }
        }

        /// <summary>
        /// Tries the get HQL.
        /// </summary>
        /// <param name="rootAlias">The root alias.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="hql">The HQL.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">Value cannot be null or empty.;rootAlias</exception>
        public bool TryGetHQL(string rootAlias, string propertyName, out string hql)
        {
            if (string.IsNullOrEmpty(rootAlias))
            {
                // Only rootAlias is checked; propertyName is appended as given.
                throw new ArgumentException("Value cannot be null or empty.", "rootAlias");
            }
            hql = null;
            var inclus = AValeurIncluse;
            var exclus = AValeurExcluse;
            var both = inclus || exclus;
            var all = inclus && exclus;
            var nullAutorise = AutoriseNull.HasValue;

            // Nothing to express: hql stays null and false is returned.
            if (!both && !ADefinitCritere)
            {
                return false;
            }

            var sb = new StringBuilder(128);
            // The null test applies to rootAlias.propertyName.
            if (nullAutorise)
            {
                // When a value test follows, the null test is opened in a group so the " or "
                // keeps the value tests in the same group.
                if (both)
                {
                    sb.Append('(');
                }

                if (AutoriseNull.Value)
                {
                    sb.AppendFormat("{0}.{1} is null", rootAlias, propertyName);
                }
                else
                {
                    sb.AppendFormat("{0}.{1} is not null", rootAlias, propertyName);
                }

                if (both)
                {
                    sb.Append(" or ");
                }
            }
            if (both)
            {
                // With both lists, e.g. "(a.P in (:p_aP_inclus) and a.P not in (:p_aP_exclus))".
                if (all)
                {
                    sb.Append('(');
                }

                if (inclus)
                {
                    // One value gives "=" with a scalar parameter; several give "in (...)" with a
                    // list parameter named p_{alias}{property}_inclus.
                    var unInclus = (Inclus.Count == 1);
                    sb.Append(rootAlias).Append('.').Append(propertyName).Append(' ')
                        .Append(unInclus ? @"=" : @"in").Append(unInclus ? " " : " (")
                        .AppendFormat(":p_{0}{1}_inclus", rootAlias, propertyName)
                        .Append(unInclus ? "" : ")");
                }

                if (all)
                {
                    sb.Append(" and ");
                }

                if (exclus)
                {
                    // One value gives "<>"; several give "not in (...)"; the parameter is
                    // p_{alias}{property}_exclus.
                    var unExclus = (Exclus.Count == 1);
                    sb.Append(rootAlias).Append('.').Append(propertyName).Append(' ')
                        .Append(unExclus ? @"<>" : @"not in").Append(unExclus ? " " : " (")
                        .AppendFormat(":p_{0}{1}_exclus", rootAlias, propertyName)
                        .Append(unExclus ? "" : ")");

                }

                if (all)
                {
                    sb.Append(')');
                }

                // Closes the group opened before the null test.
                if (nullAutorise)
                {
                    sb.Append(')');
                }
            }
            hql = sb.ToString();
            return !string.IsNullOrEmpty(hql);
        }
    }
}
