/*
 * Binds the Bien.EstModeleSaisi flag to the shared property-changer pipeline as a bool that
 * defaults to false. It has no conversion or follow-up changes and is registered as an
 * IPropertyChanger for each lifetime scope.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class EstModeleSaisiPropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        public EstModeleSaisiPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The target is the flag on Bien. No other property is re-notified when it changes.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.EstModeleSaisi;

        protected override bool GetDefaultValue(IDemande demande)
        {
            // An unset flag defaults to false.
            return false;
        }
    }
}
