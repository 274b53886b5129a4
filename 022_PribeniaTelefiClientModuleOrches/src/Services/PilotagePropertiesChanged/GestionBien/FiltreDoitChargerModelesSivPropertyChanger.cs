/*
 * Binds FiltreRechercheModele.DoitChargerModelesSIV to the shared property-changer pipeline as a
 * bool that defaults to false. It is registered as an IPropertyChanger for each lifetime scope and
 * triggers no follow-up changes.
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
    public class FiltreDoitChargerModelesSivPropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        public FiltreDoitChargerModelesSivPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The path goes through FiltreRechercheModele, so this flag is separate from the
        /// DoitChargerModeleSiv flag on the demande root.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.FiltreRechercheModele.DoitChargerModelesSIV;

        protected override bool GetDefaultValue(IDemande demande)
        {
            // An unset filter flag defaults to false.
            return false;
        }
    }
}
