/*
 * Abstract base for a changer that sets one value of type T on a request (IDemande) for up to
 * three party roles: contractant, co-contractant and caution. Subclasses give one property
 * expression per role, or null to leave that role out, along with a default value.
 * GetPropertiesExpressionAvecRoleTiers yields the non-null expressions, each wrapped with its
 * role. TryChanging finds the role from an incoming expression, converts the value to T (using the
 * default if conversion fails) and writes it. It calls CompleteChange only when the write reports
 * true.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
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
    public abstract class PropertyChangerTiersUniquePropertyBase<T> : PropertyChangerTiersPropertyBase
    {
        /// <summary>
        /// Returning null drops the contractant role from GetPropertiesExpressionAvecRoleTiers; the
        /// co-contractant and caution getters below follow the same rule.
        /// </summary>
        protected abstract Expression<Func<IDemande, object>> ContractantPropertyExpression { get; }

        protected abstract Expression<Func<IDemande, object>> CoContractantPropertyExpression { get; }

        protected abstract Expression<Func<IDemande, object>> CautionPropertyExpression { get; }

        /// <summary>
        /// Used when TryConvertValue fails, so a value that cannot be converted still causes a
        /// write, of this default, instead of being ignored.
        /// </summary>
        protected abstract T GetDefaultValue(IDemande demande, IRoleTiers roleTiers);

        protected PropertyChangerTiersUniquePropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Items are produced lazily, in the fixed order contractant, co-contractant, caution, and
        /// each getter is read once per enumeration. For example, if only CautionPropertyExpression
        /// is non-null, a single caution item is yielded.
        /// </summary>
        protected override IEnumerable<ExpressionAvecRoleTiers> GetPropertiesExpressionAvecRoleTiers()
        {
            var expressionContractant = ContractantPropertyExpression;
            if (expressionContractant != null)
            {
                yield return ContractantExpression(expressionContractant);
            }

            var expressionCoContractant = CoContractantPropertyExpression;
            if (expressionCoContractant != null)
            {
                yield return CoContractantExpression(expressionCoContractant);
            }

            var expressionCaution = CautionPropertyExpression;
            if (expressionCaution != null)
            {
                yield return CautionExpression(expressionCaution);
            }
        }

        protected override void TryChanging(
                       ref PropertyChangerResult result,
                       Expression<Func<IDemande, object>> propertyExpression,
                       IDemande demande,
                       object value)
        {
            IRoleTiers roleTiers;
            // If no role can be resolved for the expression, nothing is written and CompleteChange
            // is not reached.
            if (!TryGetRoleTiers(propertyExpression, out roleTiers))
            {
                return;
            }

            T newValue;
            if (!TryConvertValue(demande, roleTiers, value, out newValue))
            {
                newValue = GetDefaultValue(demande, roleTiers);
            }

            // A false result ends the method here, so CompleteChange runs only after a write that
            // reports true.
            if (!result.ChangePropertyWithNotificationIfNecessary(propertyExpression, demande, newValue))
            {
                return;
            }

            CompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// The default is a plain TryCast of the raw input to T; overrides receive the request and
        /// role for conversions that depend on them.
        /// </summary>
        protected virtual bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out T outputValue)
        {
            return inputValue.TryCast(out outputValue);
        }
    }
}
