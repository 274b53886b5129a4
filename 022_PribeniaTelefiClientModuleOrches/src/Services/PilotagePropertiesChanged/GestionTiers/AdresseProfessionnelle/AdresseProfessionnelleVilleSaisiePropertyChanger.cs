/*
 * Handles the free-text city name typed into a third party's professional address, for the
 * Contractant, CoContractant or Caution role. The value is a plain string with an empty default,
 * and no reference lookup is made. When it changes, CompleteChange sets that role's chosen Ville
 * to null, so a typed name does not sit beside a reference city it may not match. It writes the
 * property that the Ville changer reads, and that changer writes this one.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.AdresseProfessionnelle
{
    [InversionOfControlComponent(ComponentLifeCycle.Dependent, ComponentServiceType.Specified, typeof(IPropertyChanger))]
    public class AdresseProfessionnelleVilleSaisiePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public AdresseProfessionnelleVilleSaisiePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// There is one path per role and, unlike the Ville changer, no code path, because the
        /// value is not a reference entry.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.AdresseProfessionnelle.VilleSaisie;
        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.AdresseProfessionnelle.VilleSaisie;
        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.AdresseProfessionnelle.VilleSaisie;

        /// <summary>
        /// The roles are tested in the same order as in the Ville changer: contractant, then
        /// co-contractant, then caution. An unmatched role changes nothing.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // Only Ville is cleared; CodePostalSaisi keeps whatever value it already had.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.Ville, demande, null);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.Ville, demande, null);
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.Ville, demande, null);
            }
        }

        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            // The default is an empty string rather than null, matching the blank value the Ville
            // changer writes when no city is set.
            return string.Empty;
        }
    }
}
