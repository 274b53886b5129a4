/*
 * Handles edits to the address complement of a tiers' professional address. It only maps the
 * contractant, co-contractant and caution roles to their own
 * AdresseProfessionnelle.ComplementAdresse property and defaults to an empty string. No follow-up
 * change is added, since CompleteChange is not overridden here.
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
    /// Singleton exposed only as IPropertyChanger; one shared instance handles all demandes.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ExplicitlyDefinedTypes, typeof(IPropertyChanger))]
    public class AdresseProfessionnelleComplementAdressePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public AdresseProfessionnelleComplementAdressePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The three expressions differ only in the role segment and must all target
        /// ComplementAdresse.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.AdresseProfessionnelle.ComplementAdresse;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.AdresseProfessionnelle.ComplementAdresse;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.AdresseProfessionnelle.ComplementAdresse;

        /// <summary>
        /// The default is an empty string, not null.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => string.Empty;
    }
}
