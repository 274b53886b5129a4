using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Classe d'implémentation d'un <see cref="PropertyChangerBase" /> pour gérer une seule propriété.
    /// </summary>
    /// <typeparam name="T">Le type de la propriété à gérer.</typeparam>
    public abstract class PropertyChangerUniquePropertyBase<T> : PropertyChangerBase
    {
        /// <summary>
        /// Expression de la propriété à gérer.
        /// </summary>
        protected abstract Expression<Func<IDemande, object>> PropertyExpression { get; }

        /// <summary>
        /// Permet de retourner la valeur est défaut si il n'est pas possible d'en convertir une en <typeparamref name="T" />.
        /// </summary>
        /// <param name="demande">La demande.</param>
        protected abstract T GetDefaultValue(IDemande demande);

        /// <summary>
        /// Construit un <see cref="PropertyChangerUniquePropertyBase{T}" />.
        /// </summary>
        /// <param name="serviceLocator">Le service de localisation.</param>
        /// <param name="referentielRepository">le référentiel des éléments autorisés et connus de l'application.</param>
        /// <param name="converterServices">Les services de conversion.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements à effectuer réalisés en début de méthode.</param>
        protected PropertyChangerUniquePropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // PropertyExpression is abstract and read here during construction, so it must not
            // depend on state set by the derived constructor; a null stops construction.
            if (PropertyExpression == null) { throw new ArgumentException(); }
        }

        /// <summary>
        /// Retourne <see cref="PropertyChangerUniquePropertyBase{T}.PropertyExpression" />.
        /// </summary>
        public override IEnumerable<Expression<Func<IDemande, object>>> GetSupportedPropertiesExpression()
        {
            // Only this one expression is reported, whatever the caller passes as
            // propertyExpression to TryChanging.
            yield return this.PropertyExpression;
        }

        /// <summary>
        /// Opérations à effectuer après l'opration de changement.
        /// </summary>
        /// <param name="result">Le résultat de changement de la propriété.</param>
        /// <param name="demande">La demande modifiée.</param>
        protected virtual void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
        }

        /// <summary>
        /// Essaie de changer la propriété, si le type de la valeur ne va pas, il mettra la valeur par défaut
        /// via <see cref="PropertyChangerUniquePropertyBase{V}.TryConvertValue" /> via <see cref="PropertyChangerUniquePropertyBase{V}.GetDefaultValue" />.
        /// </summary>
        /// <param name="result">Le résultat que l'on complète suivant les actions à réaliser en fonction du changement.</param>
        /// <param name="propertyExpression">L'expression de l'objet que l'on cherche à changer sa valeur.</param>
        /// <param name="demande">La demande dans laquelle on cherche à changer des propriétés.</param>
        /// <param name="value">La nouvelle valeur à attribuer à la propriété.</param>
        protected override void TryChanging(ref PropertyChangerResult result, Expression<Func<IDemande, object>> propertyExpression, IDemande demande, object value)
        {
            // A value that cannot be converted is not rejected; it is replaced by the default so
            // the property is always set to something.
            if (!this.TryConvertValue(demande, value, out T convertedValue))
            {
                convertedValue = this.GetDefaultValue(demande);
            }
            // The value is always written to PropertyExpression, not to the propertyExpression
            // argument. CompleteChange runs only when this call returns true.
            if (!result.ChangePropertyWithNotificationIfNecessary(this.PropertyExpression, demande, convertedValue))
            {
                return;
            }
            this.CompleteChange(ref result, demande);
        }

        /// <summary>
        /// Permet de convertir la valeur (de type <see cref="object" />) à assigner en <typeparamref name="T" />.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="inputValue">La valeur d'entrée qui sera convertie.</param>
        /// <param name="outputValue">La valeur de sortie dans <typeparamref name="T" />.</param>
        /// <returns>True ou false si la valeur de sortie est renseignée / utilisable.</returns>
        protected virtual bool TryConvertValue(IDemande demande, object inputValue, out T outputValue)
        {
            // The default conversion is a plain type cast; derived classes override it to parse
            // text or to compute from other fields.
            return inputValue.TryCast(out outputValue);
        }
    }
}
