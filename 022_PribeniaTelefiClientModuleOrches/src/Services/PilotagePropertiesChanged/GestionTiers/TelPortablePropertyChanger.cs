/*
 * Binds the mobile number (TelPortable) of each tiers role to the generic string property-changer
 * base, with an empty string as the default. It has the same shape as the TelFixe changer and
 * likewise declares no CompleteChange override, so it triggers no follow-up changes of its own.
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
    public class TelPortablePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public TelPortablePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// One TelPortable path per role is handed to the base class.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.TelPortable;

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.TelPortable;

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression => d => d.Contractant.TelPortable;

        /// <summary>
        /// The default is empty whatever the demande or role.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return string.Empty;
        }
    }
}
