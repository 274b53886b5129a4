/*
 * Handles a change to the months count used to annualise a party's spouse income,
 * RevenusConjoint.NombreMoisPourRevenuAnnuel. The default comes from the annual periodicity in the
 * referential. When the party's spouse is another party of the same demande, as shown by
 * EstEnCoupleAvecContractant, CompleteChange copies the value into that other party's own Revenus.
 * This keeps both sides of the couple equal. NombreMoisRevenusAnnuelsPropertyChanger performs the
 * mirror copy, from Revenus to RevenusConjoint.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Revenus
{
    /// <summary>
    /// Registered as an IPropertyChanger with a lifetime-scoped lifecycle, over a nullable int
    /// value.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScoped, typeof(IPropertyChanger))]
    public class NombreMoisRevenusAnnuelsConjointPropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        public NombreMoisRevenusAnnuelsConjointPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel;

        /// <summary>
        /// The couple flag is read on the co-contractant and the caution only. Each copy goes
        /// between the contractant and one of them, never between the co-contractant and the
        /// caution. Example: the contractant's spouse months set to 12 while the co-contractant is
        /// flagged sets the co-contractant's own Revenus months to 12.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // The two tests below are independent ifs, so one contractant change can update both
            // the co-contractant and the caution when both are flagged.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Revenus.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // A co-contractant change only reaches the contractant, and only when the
                // co-contractant is flagged as the contractant's partner.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel, demande, demande.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Same rule for the caution, pushing its spouse months into the contractant's own
                // Revenus.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel, demande, demande.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel);
                }
            }
        }

        /// <summary>
        /// Taken from Periodicites.Annuel.NombreMoisDansPeriode, the same default as the non-spouse
        /// months changer, so both sides of a couple start from the same value.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
        }
    }
}
