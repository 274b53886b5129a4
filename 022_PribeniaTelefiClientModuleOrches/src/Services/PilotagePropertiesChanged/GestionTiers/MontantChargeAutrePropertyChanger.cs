/*
 * Handles a change of a tiers' MontantMensuelChargeAutre and keeps the amount shared within a
 * couple. The expressions select each role's amount, and the default is null. TryConvertValue
 * accepts only a string that the converter turns into a double. CompleteChange copies the amount
 * now held by the changed role onto the partner roles whose EstEnCoupleAvecContractant flag is
 * set.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    #region METHODS

    [InversionOfControlComponent(ComponentLifeCycle.TRANSIENT, ComponentServiceType.INTERFACE, typeof(IPropertyChanger))]
    public class MontantChargeAutrePropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        #region INTERNAL

        public MontantChargeAutrePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.MontantMensuelChargeAutre); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.MontantMensuelChargeAutre); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.MontantMensuelChargeAutre); }
        }

        /// <summary>
        /// Only a contractant change fans out to two roles. A co-contractant or caution change
        /// flows back to the contractant alone, so the caution and the co-contractant are never
        /// linked directly here. CoContractant and Caution are read without a null test, so both
        /// must be set.
        /// </summary>
        protected override void CompleteChange(
            ref PropertyChangerResult result,
            IDemande demande,
            Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Example: the contractant enters 300, the co-contractant is in a couple with the
                // contractant and the caution is not. Only CoContractant.MontantMensuelChargeAutre
                // is handed 300 through result.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeAutre, demande, demande.Contractant.MontantMensuelChargeAutre);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeAutre, demande, demande.Contractant.MontantMensuelChargeAutre);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // The flag tested is the co-contractant's own, since that flag describes its link
                // to the contractant.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MontantMensuelChargeAutre, demande, demande.CoContractant.MontantMensuelChargeAutre);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MontantMensuelChargeAutre, demande, demande.Caution.MontantMensuelChargeAutre);
                }
            }
        }

        protected override double? GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return default(double?);
        }

        protected override bool TryConvertValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers, object inputValue, out double? outputValue)
        {
            // Assigned first so that the out value is null on every failing path.
            outputValue = default(double?);

            if (!inputValue.TryCast(out string strInputValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strInputValue);

            // A null from the converter counts as a failure, so true comes back only when
            // outputValue holds a number. For example, a string the converter reads as 450 yields
            // 450.0 and true.
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
