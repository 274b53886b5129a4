/*
 * Handles edits to the typed-in postcode of a tiers' professional address. Besides the per-role
 * expressions and an empty-string default, it overrides CompleteChange. A postcode edit therefore
 * also hands the same role's professional Ville to ChangePropertyWithNotificationIfNecessary on
 * the result.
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
    /// <summary>
    /// Singleton exposed only as IPropertyChanger; the shared instance keeps no per-demande state.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ExplicitlyDefinedTypes, typeof(IPropertyChanger))]
    public class AdresseProfessionnelleCodePostalSaisiPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public AdresseProfessionnelleCodePostalSaisiPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Contractant, co-contractant and caution each select CodePostalSaisi in their own
        /// AdresseProfessionnelle.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.AdresseProfessionnelle.CodePostalSaisi;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.AdresseProfessionnelle.CodePostalSaisi;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.AdresseProfessionnelle.CodePostalSaisi;

        /// <summary>
        /// Uses an else-if chain, so exactly one Ville is touched when the role matches and none
        /// otherwise. The two-argument call passes no explicit value, unlike the Pays changer,
        /// which supplies string.Empty.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseProfessionnelle.Ville, demande);
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseProfessionnelle.Ville, demande);
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseProfessionnelle.Ville, demande);
        }

        /// <summary>
        /// An empty string is the default value.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => string.Empty;
    }
}
