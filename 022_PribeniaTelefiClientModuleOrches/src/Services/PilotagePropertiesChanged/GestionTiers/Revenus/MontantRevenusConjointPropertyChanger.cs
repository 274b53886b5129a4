/*
 * Handles edits to a party's spouse income (RevenusConjoint.MontantMensuel) and mirrors it into
 * the partner's own income when the two are flagged as a couple. Input is parsed from a string
 * into a nullable double, and there is no default amount. After a change, CompleteChange picks the
 * branch for the edited role. The contractant's spouse income becomes the own income of each
 * coupled co-contractant or caution. A coupled co-contractant's or caution's spouse income becomes
 * the contractant's own income. MontantRevenusPropertyChanger does the reverse mapping, from own
 * income to spouse income.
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
    public class MontantRevenusConjointPropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        public MontantRevenusConjointPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.RevenusConjoint.MontantMensuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.RevenusConjoint.MontantMensuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.RevenusConjoint.MontantMensuel;

        /// <summary>
        /// The mapping crosses fields: one party's RevenusConjoint goes into the other party's
        /// Revenus, so both sides state the same amount. Example: the contractant sets spouse
        /// income to 1800 and the co-contractant is in couple, so the co-contractant's
        /// Revenus.MontantMensuel becomes 1800.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result,
                                               IDemande demande,
                                               IRoleTiers roleTiers)
        {
            // The role checks are exclusive and run in order: contractant, then co-contractant,
            // then caution. A role that matches none of them changes nothing else.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Revenus.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusConjoint.MontantMensuel);
                }

                // One contractant edit can update both partners, each decided by its own flag.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Revenus.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusConjoint.MontantMensuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Revenus.MontantMensuel,
                                                                     demande,
                                                                     demande.CoContractant.RevenusConjoint.MontantMensuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Revenus.MontantMensuel,
                                                                     demande,
                                                                     demande.Caution.RevenusConjoint.MontantMensuel);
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

            // Only string input is accepted; any other type fails at once.
            if (inputValue.TryCast(out string inputValueTyped)==false)
            {
                return false;
            }

            // A string the converter maps to null also fails, so true is returned only with a
            // non-null amount.
            outputValue = ConverterServices.StringToDoubleNullable(inputValueTyped);
            if (outputValue.HasValue == false)
            {
                return false;
            }

            return true;
        }
    }
}
