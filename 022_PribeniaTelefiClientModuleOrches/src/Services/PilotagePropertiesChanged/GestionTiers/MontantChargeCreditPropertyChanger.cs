/*
 * Handles a change of a tiers' MontantMensuelChargeCredit and propagates it across couples. The
 * three expressions select each role's credit amount, and GetDefaultValue returns null.
 * TryConvertValue requires a string input converted to a nullable double. CompleteChange pushes
 * the changed role's current amount to the partners whose EstEnCoupleAvecContractant flag is set,
 * following the same rules as the other-charges changer.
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
    public class MontantChargeCreditPropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        #region INTERNAL

        public MontantChargeCreditPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #endregion

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return (d => d.Caution.MontantMensuelChargeCredit); }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return (d => d.CoContractant.MontantMensuelChargeCredit); }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return (d => d.Contractant.MontantMensuelChargeCredit); }
        }

        /// <summary>
        /// The contractant acts as the hub. Its amount goes to the co-contractant and to the
        /// caution independently, each under its own flag, while either of them feeds only the
        /// contractant. Both flags are read from demande's CoContractant and Caution objects, which
        /// must therefore be non-null.
        /// </summary>
        protected override void CompleteChange(
            ref PropertyChangerResult result,
            IDemande demande,
            Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeCredit, demande, demande.Contractant.MontantMensuelChargeCredit);
                }

                // The two ifs are separate rather than else-if. With both flags set, one
                // contractant change reaches the co-contractant and the caution alike.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeCredit, demande, demande.Contractant.MontantMensuelChargeCredit);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MontantMensuelChargeCredit, demande, demande.CoContractant.MontantMensuelChargeCredit);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Example: the caution, in a couple with the contractant, enters 120, and the
                // contractant is handed 120 through result. Even if the co-contractant is also in
                // a couple, this call does not copy the amount to the co-contractant.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MontantMensuelChargeCredit, demande, demande.Caution.MontantMensuelChargeCredit);
                }
            }
        }

        protected override double? GetDefaultValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers)
        {
            return default(double?);
        }

        protected override bool TryConvertValue(IDemande demande, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers roleTiers, object inputValue, out double? outputValue)
        {
            // Starting from null means that every false return leaves no amount behind.
            outputValue = default(double?);

            // Inputs that cannot be cast to string are rejected before any parsing is tried.
            if (!inputValue.TryCast(out string strInputValue))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(strInputValue);

            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
