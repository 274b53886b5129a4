/*
 * Handles edits to the monthly amount of a party's other income, stored as a nullable double in
 * RevenusAutre.MontantMensuel for each role. It defaults to no amount. After a change made on the
 * contractant, it copies that amount to the co-contractant and to the caution when each is flagged
 * as in a couple with the contractant. It does not override TryConvertValue, unlike the two income
 * changers further on, which parse strings themselves.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.RevenuAutre
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, typeof(IPropertyChanger))]
    public class MontantRevenuAutrePropertyChanger : PropertyChangerTiersUniquePropertyBase<double?>
    {
        public MontantRevenuAutrePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.RevenusAutre.MontantMensuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.RevenusAutre.MontantMensuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.RevenusAutre.MontantMensuel;

        /// <summary>
        /// The same field is used on both sides: the partner's RevenusAutre amount is set from the
        /// contractant's, so sharing goes one way only. Example: the contractant's amount is 300
        /// and the co-contractant is in couple, so the co-contractant gets 300. Editing the
        /// co-contractant afterwards leaves the contractant unchanged.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result,
                                               IDemande demande,
                                               IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusAutre.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusAutre.MontantMensuel);
                }

                // Checked independently of the co-contractant branch, so the caution is updated
                // even when the co-contractant is not in a couple.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusAutre.MontantMensuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusAutre.MontantMensuel);
                }
            }
        }

        protected override double? GetDefaultValue(IDemande demande,
                                                   IRoleTiers roleTiers)
        {
            // Null leaves the amount unset rather than zero.
            return null;
        }
    }
}
