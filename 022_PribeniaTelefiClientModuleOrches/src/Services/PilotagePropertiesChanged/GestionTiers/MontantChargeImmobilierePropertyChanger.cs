/*
 * Handles changes to a tiers' monthly housing charge and keeps that amount matched between the
 * contractant and any co-contractant or caution flagged EstEnCoupleAvecContractant. The three
 * expressions and TryConvertValue give the base class the field and the parsed amount for the
 * tiers being edited. CompleteChange then copies the amount across the couple, and each copy goes
 * through result.ChangePropertyWithNotificationIfNecessary. Conversion accepts only strings that
 * ConverterServices parses to a double, and the default is null.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with the container as an IPropertyChanger, one instance per request.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Customized, typeof(IPropertyChanger))]
    public class MontantChargeImmobilierePropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {

        public MontantChargeImmobilierePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        #region Overrides de PropertyChangerTiersUniquePropertyBase

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.MontantMensuelChargeImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.MontantMensuelChargeImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.MontantMensuelChargeImmobiliere; }
        }

        /// <summary>
        /// The direction of the copy depends on the edited role: from the contractant out to a
        /// flagged co-contractant and caution, or from a flagged co-contractant or caution back to
        /// the contractant. Example: the role is the caution, Caution.EstEnCoupleAvecContractant is
        /// true, and the caution's amount is 800, so the contractant's amount is set to 800. If the
        /// flag is false, nothing is copied.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {


            // petit hack pour propagation les charges immobilieres entre contractant et contractant / caution
            // le contractant possède soit le co-contractant soit la caution

            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // This check and the caution check run independently, so when both tiers are
                // flagged, both receive the contractant's amount.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.CoContractant.MontantMensuelChargeImmobiliere,
                        demande,
                        demande.Contractant.MontantMensuelChargeImmobiliere);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Caution.MontantMensuelChargeImmobiliere,
                        demande,
                        demande.Contractant.MontantMensuelChargeImmobiliere);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // Only the contractant is updated in this branch; the caution is left as it is,
                // even if it is also flagged.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Contractant.MontantMensuelChargeImmobiliere,
                        demande,
                        demande.CoContractant.MontantMensuelChargeImmobiliere);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // This mirrors the co-contractant branch, with only the contractant receiving the
                // caution's amount. A role that matches none of the three checks copies nothing.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(
                        d => d.Contractant.MontantMensuelChargeImmobiliere,
                        demande,
                        demande.Caution.MontantMensuelChargeImmobiliere);
                }
            }
        }

        /// <summary>
        /// Null, so an amount that was never entered stays empty instead of becoming zero.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Input that is not a string, or text the converter returns null for, yields a null
        /// outputValue and false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out double? outputValue)
        {
            outputValue = null;
            string strVal;
            if (!inputValue.TryCast(out strVal)) return false;
            outputValue = ConverterServices.StringToDoubleNullable(strVal);

            if (!outputValue.HasValue) return false;

            return true;

        }


        #endregion
    }
}
