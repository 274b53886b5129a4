using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Classe d'implémentation d'un <see cref="PropertyChangerBase" /> pour gérer deux propriétés reliées ensemble par une seule <typeparamref name="T" />.
    /// </summary>
    /// <typeparam name="TKey">Le type de la clé d'identifiant du référentiel.</typeparam>
    /// <typeparam name="TValue">Le type de la valeur du référentiel.</typeparam>
    /// <typeparam name="T">Le type du référentiel gérée par la relation.</typeparam>
    public abstract class PropertyChangerUniqueReferentielPropertyBase<TKey, TValue, T> : PropertyChangerBase where TKey : IComparable where T : IRefObject<TKey, TValue, T>
    {
        /// <summary>
        /// Expression de la valeur du référentiel à gérer.
        /// </summary>
        protected abstract Expression<Func<IDemande, object>> PropertyExpression { get; }

        /// <summary>
        /// Expression de la clé du référentiel à gérer.
        /// </summary>
        protected abstract Expression<Func<IDemande, object>> PropertyExpressionCode { get; }

        /// <summary>
        /// Permet de retourner la valeur est défaut si il n'est pas possible d'en convertir une en <typeparamref name="T" />.
        /// </summary>
        /// <param name="demande">La demande.</param>
        protected abstract T GetDefaultValue(IDemande demande);

        /// <summary>
        /// Permet de convertir la valeur (de type <see cref="object" />) à assigner en <typeparamref name="T" />.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="inputValue">La valeur d'entrée qui sera convertie.</param>
        /// <param name="outputValue">La valeur de sortie dans <typeparamref name="T" />.</param>
        /// <returns>True ou false si la valeur de sortie est renseignée / utilisable.</returns>
        protected abstract bool TryConvertValue(IDemande demande, object inputValue, out T outputValue);

        /// <summary>
        /// Construit un <see cref="PropertyChangerUniqueReferentielPropertyBase{TKey, TValue, T}" />.
        /// </summary>
        /// <param name="serviceLocator">Le service de localisation.</param>
        /// <param name="referentielRepository">le référentiel des éléments autorisés et connus de l'application.</param>
        /// <param name="converterServices">Les services de conversion.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements à effectuer réalisés en début de méthode.</param>
        protected PropertyChangerUniqueReferentielPropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Both expressions are abstract members read during construction; each must be
            // non-null without relying on the derived constructor.
            if (PropertyExpressionCode == null) { throw new ArgumentException(); }
            if (PropertyExpression == null) { throw new ArgumentException(); }
        }

        /// <summary>
        /// Retourne <see cref="PropertyChangerUniqueReferentielPropertyBase{TKey,TValue,T}.PropertyExpressionCode" /> et <see cref="PropertyChangerUniqueReferentielPropertyBase{TKey,TValue,T}.PropertyExpression" />.
        /// </summary>
        public override IEnumerable<Expression<Func<IDemande, object>>> GetSupportedPropertiesExpression()
        {
            // The code expression is reported first, then the value expression; a change to either
            // one arrives in the same TryChanging.
            yield return this.PropertyExpressionCode;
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
        /// via <see cref="PropertyChangerUniqueReferentielPropertyBase{TKey,TValue,T}.TryConvertValue" /> via <see cref="PropertyChangerUniqueReferentielPropertyBase{TKey,TValue,T}.GetDefaultValue" />.
        /// </summary>
        /// <param name="result">Le résultat que l'on complète suivant les actions à réaliser en fonction du changement.</param>
        /// <param name="propertyExpression">L'expression de l'objet que l'on cherche à changer sa valeur.</param>
        /// <param name="demande">La demande dans laquelle on cherche à changer des propriétés.</param>
        /// <param name="value">La nouvelle valeur à attribuer à la propriété.</param>
        protected override void TryChanging(ref PropertyChangerResult result, Expression<Func<IDemande, object>> propertyExpression, IDemande demande, object value)
        {
            // An object of type T is used as is; otherwise the incoming value must cast to the key
            // type TKey. The conversion runs only if the cast succeeds.
            if (
                !(value is T convertedValue)
                && (!value.TryCast(out TKey code)
                || !this.TryConvertValue(demande, code, out convertedValue))
                )
            {
                // Both a wrong type and an unknown code lead to the same default, so the two cases
                // cannot be told apart afterwards.
                convertedValue = this.GetDefaultValue(demande);
            }
            // Only the value property is written here; the code property is never set directly by
            // this method. CompleteChange runs only when the write reports a change.
            if (!result.ChangePropertyWithNotificationIfNecessary(this.PropertyExpression, demande, convertedValue))
            {
                return;
            }
            this.CompleteChange(ref result, demande);
        }
    }
}
