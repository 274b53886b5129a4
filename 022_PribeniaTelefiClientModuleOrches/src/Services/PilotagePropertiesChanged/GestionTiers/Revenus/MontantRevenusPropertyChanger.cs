/*
 * Handles edits to a party's own monthly income (Revenus.MontantMensuel) and mirrors it into the
 * partner's spouse-income field when the two are flagged as a couple. It is the counterpart of
 * MontantRevenusConjointPropertyChanger, with the source and target fields swapped. It uses the
 * same role branching, the same string-to-double conversion and no default amount.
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

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Revenus
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, typeof(IPropertyChanger))]
    public class MontantRevenusPropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        public MontantRevenusPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Revenus.MontantMensuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Revenus.MontantMensuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Revenus.MontantMensuel;

        /// <summary>
        /// The edited party's Revenus is written into the coupled partner's RevenusConjoint.
        /// Example: the contractant's income is set to 2500 with both the co-contractant and the
        /// caution flagged, so both get 2500 as spouse income. A caution income of 2000 with the
        /// caution flagged gives the contractant a spouse income of 2000.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result,
                                               IDemande demande,
                                               IRoleTiers roleTiers)
        {
            // The branches are exclusive and checked in order: contractant, co-contractant,
            // caution. A role that matches none leaves the other parties unchanged.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.Revenus.MontantMensuel);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.Revenus.MontantMensuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // Tests the co-contractant's own flag, so a co-contractant not in couple with the
                // contractant leaves the contractant's spouse income as it is.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.MontantMensuel,
                                                                     demande,
                                                                     demande.CoContractant.Revenus.MontantMensuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Same rule for the caution: only the contractant's spouse income is written, and
                // only when the caution is flagged.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.MontantMensuel,
                                                                     demande,
                                                                     demande.Caution.Revenus.MontantMensuel);
                }
            }
        }

        protected override double? GetDefaultValue(IDemande demande,
                                                   IRoleTiers roleTiers)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande,
                                                IRoleTiers roleTiers,
                                                object inputValue,
                                                out double? outputValue)
        {
            // Reset first, so every false return leaves outputValue null.
            outputValue = null;

            // Fails unless the input is a string.
            if (inputValue.TryCast(out string inputValueTyped)==false)
            {
                return false;
            }

            // A string the converter turns into null is rejected, so success always carries a
            // value.
            outputValue = ConverterServices.StringToDoubleNullable(inputValueTyped);
            if (outputValue.HasValue == false)
            {
                return false;
            }

            return true;
        }
    }
}
