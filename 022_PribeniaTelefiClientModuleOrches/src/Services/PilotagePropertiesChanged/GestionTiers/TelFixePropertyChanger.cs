/*
 * Binds the landline number (TelFixe) of each tiers role to the generic string property-changer
 * base, with an empty string as the default. No CompleteChange override is declared here, so this
 * class defines no follow-up changes on other parties or on the tiers libelle.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered with a transient lifecycle and exposed through its interfaces as an
    /// IPropertyChanger.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Interfaces, typeof(IPropertyChanger))]
    public class TelFixePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public TelFixePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// One TelFixe path per role is handed to the base class.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.TelFixe;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.TelFixe;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.TelFixe;

        /// <summary>
        /// The default is empty whatever the demande or role.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }
    }
}
