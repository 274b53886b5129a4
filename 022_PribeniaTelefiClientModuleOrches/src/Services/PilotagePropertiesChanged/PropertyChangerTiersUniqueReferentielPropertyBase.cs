/*
 * Abstract base for a changer that sets a referential value T (an IRefObject keyed by TKey) on a
 * request for the contractant, co-contractant and caution roles. Each role can expose two
 * expressions: a main property and a "Code" property. GetPropertiesExpressionAvecRoleTiers yields
 * every non-null one, up to six. TryChanging accepts either a ready T or a raw value that casts to
 * TKey and is turned into T by the subclass's TryConvertValue. GetPropertyToChange then sends a
 * change that arrived through a Code expression to that role's main expression. As a result, the
 * resolved T is written on the main property, and CompleteChange follows only when that write
 * reports true.
 */
#region using

using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    public abstract class PropertyChangerTiersUniqueReferentielPropertyBase<TKey, TValue, T> : PropertyChangerTiersPropertyBase where TKey:IComparable where T : IRefObject<TKey, TValue, T>
    {
        protected abstract Expression<Func<IDemande, object>> ContractantPropertyExpression { get; }

        /// <summary>
        /// A change coming in through this expression is written to ContractantPropertyExpression
        /// instead, through the matching done in GetPropertyToChange.
        /// </summary>
        protected abstract Expression<Func<IDemande, object>> ContractantPropertyExpressionCode { get; }

        protected abstract Expression<Func<IDemande, object>> CoContractantPropertyExpression { get; }

        protected abstract Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode { get; }

        protected abstract Expression<Func<IDemande, object>> CautionPropertyExpression { get; }

        protected abstract Expression<Func<IDemande, object>> CautionPropertyExpressionCode { get; }

        protected abstract T GetDefaultValue(IDemande demande, IRoleTiers roleTiers);

        /// <summary>
        /// Called only after the raw input has been cast to TKey, so inputValue holds that key and
        /// not the original object; returning false makes TryChanging fall back to GetDefaultValue.
        /// </summary>
        protected abstract bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out T outputValue);

        protected PropertyChangerTiersUniqueReferentielPropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(
                       serviceLocator,
                       referentielRepository,
                       converterServices,
                       commonCheckAndChange)
        {
        }

        /// <summary>
        /// Within each role the main expression comes before the Code one, and the roles come in
        /// the order contractant, co-contractant, caution; null getters are skipped. If all six are
        /// non-null, six items come out, the contractant pair first.
        /// </summary>
        protected override IEnumerable<ExpressionAvecRoleTiers> GetPropertiesExpressionAvecRoleTiers()
        {
            var expressionContractant = ContractantPropertyExpression;
            if (expressionContractant != null)
            {
                yield return ContractantExpression(expressionContractant);
            }

            // The Code expression goes through the same ContractantExpression wrapper as the main
            // one, so it is tied to the contractant role as well.
            expressionContractant = ContractantPropertyExpressionCode;
            if (expressionContractant != null)
            {
                yield return ContractantExpression(expressionContractant);
            }

            var expressionCoContractant = CoContractantPropertyExpression;
            if (expressionCoContractant != null)
            {
                yield return CoContractantExpression(expressionCoContractant);
            }

            expressionCoContractant = CoContractantPropertyExpressionCode;
            if (expressionCoContractant != null)
            {
                yield return CoContractantExpression(expressionCoContractant);
            }

            var expressionCaution = CautionPropertyExpression;
            if (expressionCaution != null)
            {
                yield return CautionExpression(expressionCaution);
            }

            expressionCaution = CautionPropertyExpressionCode;
            if (expressionCaution != null)
            {
                yield return CautionExpression(expressionCaution);
            }
        }

        /// <summary>
        /// Paths are compared by PropertyPathInfo equality against the contractant, co-contractant
        /// and caution Code expressions, in that order, and the first match wins. A role whose Code
        /// getter returns null is not checked. Each Code getter is evaluated twice: once for the
        /// null test and once for Create.
        /// </summary>
        private Expression<Func<IDemande, object>> GetPropertyToChange(Expression<Func<IDemande, object>> propertyExpression)
        {
            var path = PropertyPathInfo.Create(propertyExpression);

            PropertyPathInfo pathTest;
            if (ContractantPropertyExpressionCode != null)
            {
                pathTest = PropertyPathInfo.Create(ContractantPropertyExpressionCode);
                if (Equals(path, pathTest))
                {
                    return ContractantPropertyExpression;
                }
            }

            if (CoContractantPropertyExpressionCode != null)
            {
                pathTest = PropertyPathInfo.Create(CoContractantPropertyExpressionCode);
                if (Equals(path, pathTest))
                {
                    return CoContractantPropertyExpression;
                }
            }

            if (CautionPropertyExpressionCode != null)
            {
                pathTest = PropertyPathInfo.Create(CautionPropertyExpressionCode);
                if (Equals(path, pathTest))
                {
                    return CautionPropertyExpression;
                }
            }

            // Reached for any path that matches no Code expression. For example, passing
            // CautionPropertyExpression itself comes back unchanged.
            return propertyExpression;
        }

        protected override void TryChanging(
                       ref PropertyChangerResult result,
                       Expression<Func<IDemande, object>> propertyExpression,
                       IDemande demande,
                       object value)
        {
            IRoleTiers roleTiers;
            // The role is resolved from the incoming expression, before any redirection, and a
            // failure leaves the request untouched.
            if (!TryGetRoleTiers(propertyExpression, out roleTiers))
            {
                return;
            }

            TKey keyValueConverted;
            T newValue;
            // An object of type T is used as is. Otherwise two steps: the raw value must first cast
            // to TKey, and TryConvertValue then turns that key into T. If the cast fails,
            // TryConvertValue is never called; if either step fails, the party's default is used
            // instead.
            if (value is T)
            {
                newValue = (T)value;
            }
            else if (!value.TryCast(out keyValueConverted) || !TryConvertValue(demande, roleTiers, keyValueConverted, out newValue))
            {
                newValue = GetDefaultValue(demande, roleTiers);
            }

            // For example, a change through CoContractantPropertyExpressionCode writes newValue to
            // CoContractantPropertyExpression, while roleTiers stays the co-contractant role
            // resolved above.
            var expressionToChange = GetPropertyToChange(propertyExpression);
            // When this returns false, the method stops, and CompleteChange is skipped.
            if (!result.ChangePropertyWithNotificationIfNecessary(expressionToChange, demande, newValue))
            {
                return;
            }

            CompleteChange(ref result, demande, roleTiers);
        }
    }
}
