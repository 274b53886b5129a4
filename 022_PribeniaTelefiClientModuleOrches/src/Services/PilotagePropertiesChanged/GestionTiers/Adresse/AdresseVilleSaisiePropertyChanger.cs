/*
 * Handles edits to the typed-in city of the main address of a demande's tiers, for the
 * contractant, co-contractant or caution. The three expression properties name the edited field
 * for each role. CompleteChange then passes the same role's Ville to the result. It also runs the
 * dirigeant-related follow-ups from the shared PropertyChangerCommonCheckAndChange.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers.Adresse
{
    /// <summary>
    /// Registered as one singleton exposed only as IPropertyChanger, so a single shared instance
    /// serves every demande and must keep no per-demande state.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ExplicitlyDefinedTypes, typeof(IPropertyChanger))]
    public class AdresseVilleSaisiePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public AdresseVilleSaisiePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.Adresse.VilleSaisie;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.Adresse.VilleSaisie;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.Adresse.VilleSaisie;

        /// <summary>
        /// The role checks form an else-if chain, so the first matching role decides which Ville is
        /// passed to the result. If no role matches, only the final dirigeant call runs.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Adresse.Ville, demande);
                // Only the contractant branch also updates the caution dirigeant profession, after
                // its Ville change has been handed to result.
                CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.Ville, demande);
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.Ville, demande);
            // Sits outside the if chain, so it runs for every role, after the role-specific step.
            CommonCheckAndChange.InformationDirigeantCompleteChange(ref result, demande, roleTiers);
        }

        /// <summary>
        /// An unset city defaults to an empty string rather than null.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => string.Empty;
    }
}
