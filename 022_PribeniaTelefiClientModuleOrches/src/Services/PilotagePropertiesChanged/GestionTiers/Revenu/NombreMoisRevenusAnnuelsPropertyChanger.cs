/*
 * Handles edits to the number of months used to turn a party's other income into an annual figure.
 * The three expressions target RevenusAutre.NombreMoisPourRevenuAnnuel for each role. The default
 * comes from the annual periodicity in the reference data. CompleteChange propagates a
 * contractant's new value to any partner flagged as living with the contractant, while changes
 * made on the co-contractant or the caution stay on that party.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Revenu
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, typeof(IPropertyChanger))]
    public class NombreMoisRevenusAnnuelsPropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        public NombreMoisRevenusAnnuelsPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel;

        /// <summary>
        /// Values are copied only from the contractant outward. Each partner is checked on its own
        /// flag, so both, one or neither may be updated. Example: the contractant is set to 10 and
        /// only the caution is flagged in couple, so only the caution's field becomes 10.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result,
                                               IDemande demande,
                                               IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    // The value is read from demande at this point, so the copy is whatever the
                    // contractant holds when CompleteChange runs.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel,
                                                                     demande,
                                                                     demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
                }
            }
        }

        protected override int? GetDefaultValue(IDemande demande,
                                                IRoleTiers roleTiers)
        {
            // The default is read from the annual periodicity entry in the reference data rather
            // than written as a literal, so it follows whatever that entry holds.
            return ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
        }
    }
}
