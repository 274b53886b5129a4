/*
 * Handles a change to the months count used to annualise a party's own income,
 * Revenus.NombreMoisPourRevenuAnnuel, for the contractant, co-contractant or caution. The default
 * is the month count of the annual periodicity from the referential. When the party is in a couple
 * with another party of the demande, CompleteChange mirrors the value into that partner's
 * RevenusConjoint. This is the reverse of the copy done by
 * NombreMoisRevenusAnnuelsConjointPropertyChanger.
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
    public class NombreMoisRevenusAnnuelsPropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        public NombreMoisRevenusAnnuelsPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Revenus.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Revenus.NombreMoisPourRevenuAnnuel;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Revenus.NombreMoisPourRevenuAnnuel;

        /// <summary>
        /// Same referential default as the spouse months changer, so a reset on either side gives
        /// matching numbers.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
        }

        /// <summary>
        /// The value is read back from the demande, so the copy uses what is stored on the changed
        /// party when this runs. Example: the caution flagged as the contractant's partner with
        /// Revenus months 13 sets the contractant's RevenusConjoint months to 13.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // For the contractant, the co-contractant and caution flags are checked separately.
            // Either one, both or none of them can receive the value.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel);
                }

                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // The co-contractant's own months become the contractant's spouse months only when
                // the co-contractant is the contractant's partner.
                if (demande.CoContractant.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.CoContractant.Revenus.NombreMoisPourRevenuAnnuel);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // Same rule for the caution. A role matching none of the three branches changes
                // nothing.
                if (demande.Caution.EstEnCoupleAvecContractant)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.Caution.Revenus.NombreMoisPourRevenuAnnuel);
                }
            }
        }
    }
}
