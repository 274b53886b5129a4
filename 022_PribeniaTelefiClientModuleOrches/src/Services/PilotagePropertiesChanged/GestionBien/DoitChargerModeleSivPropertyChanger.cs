/*
 * Binds the DoitChargerModeleSiv flag, which sits on the demande itself, to the shared
 * property-changer pipeline as a bool that defaults to false. It is registered as an
 * IPropertyChanger for each lifetime scope and adds no conversion or follow-up changes.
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
    public class DoitChargerModeleSivPropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        public DoitChargerModeleSivPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The path starts at the demande root, not at Bien or FiltreRechercheModele, even though
        /// the class sits with the GestionBien changers.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.DoitChargerModeleSiv;

        protected override bool GetDefaultValue(IDemande demande)
        {
            // An unset flag defaults to false.
            return false;
        }
    }
}
