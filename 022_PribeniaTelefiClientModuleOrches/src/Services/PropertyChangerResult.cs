using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    /// <summary>
    /// Résultat du changement de propriétés d'une demande : la liste des propriétés (chemins sur IDemande)
    /// qui ont changé, que les pilotes consultent pour savoir s'ils doivent agir.
    /// </summary>
    [DebuggerDisplay("PropertyChangerResult[Count='{Count}']")]
    public class PropertyChangerResult
    {
        /// <summary>
        /// Chemins des propriétés changées ; deux expressions du même chemin désignent la même propriété.
        /// </summary>
        private readonly ExpressionPropertyMultiTypeContainer ProprietesChangees = new ExpressionPropertyMultiTypeContainer();

        public int Count
        {
            get { return ProprietesChangees.Count; }
        }

        /// <summary>
        /// Vrai si au moins une propriété a changé.
        /// </summary>
        public bool ContientProprieteChangee
        {
            get { return Count > 0; }
        }

        /// <summary>
        /// Note que la propriété a changé.
        /// </summary>
        public void AddPropertyChange(Expression<Func<IDemande, object>> expression)
        {
            ProprietesChangees.Add(expression);
        }

        public void AddPropertyChange<T>(Expression<Func<T, object>> expression)
        {
            ProprietesChangees.Add(expression);
        }

        public bool ContainsPropertyChange(Expression<Func<IDemande, object>> expression)
        {
            return ProprietesChangees.Contains(expression);
        }

        public bool ContainsPropertyChange<T>(Expression<Func<T, object>> expression)
        {
            return ProprietesChangees.Contains(expression);
        }

        /// <summary>
        /// Affecte la valeur à la propriété de la demande et note le changement, seulement si la valeur diffère
        /// de la valeur actuelle. Sans valeur, la propriété reprend la valeur par défaut de son type.
        /// </summary>
        /// <returns>Vrai si la propriété a changé.</returns>
        public bool ChangePropertyWithNotificationIfNecessary<T>(Expression<Func<IDemande, T>> expression, IDemande demande, T newValue = default(T))
        {
            return ChangePropertyWithNotificationIfNecessary(ToObjectExpression(expression), demande, (object)newValue);
        }

        /// <summary>
        /// Forme non typée : une valeur nulle remet une propriété de type valeur à sa valeur par défaut.
        /// </summary>
        public bool ChangePropertyWithNotificationIfNecessary(Expression<Func<IDemande, object>> expression, IDemande demande, object newValue)
        {
            var propriete = PropertyPathInfo.Create(expression);
            if (newValue == null && propriete.PropertyType != null && propriete.PropertyType.IsValueType)
            {
                newValue = Activator.CreateInstance(propriete.PropertyType);
            }
            if (Equals(propriete.GetValue(demande), newValue))
            {
                return false;
            }

            propriete.SetValue(demande, newValue);
            AddPropertyChange(expression);
            return true;
        }

        /// <summary>
        /// Les changements sont rangés par chemin sur des expressions IDemande -> object.
        /// </summary>
        private static Expression<Func<IDemande, object>> ToObjectExpression<T>(Expression<Func<IDemande, T>> expression)
        {
            var objectExpression = (object)expression as Expression<Func<IDemande, object>>;
            if (objectExpression != null)
            {
                return objectExpression;
            }
            return Expression.Lambda<Func<IDemande, object>>(Expression.Convert(expression.Body, typeof(object)), expression.Parameters);
        }
    }
}
