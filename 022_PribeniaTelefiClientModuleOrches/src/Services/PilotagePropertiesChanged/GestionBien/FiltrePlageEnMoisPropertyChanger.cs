/*
 * Binds FiltreRechercheModele.PlageEnMois to the shared property-changer pipeline as an int with a
 * default of 12. It is registered as an IPropertyChanger for each lifetime scope and has no
 * conversion or follow-up changes.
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
    public class FiltrePlageEnMoisPropertyChanger : PropertyChangerUniquePropertyBase<int>
    {
        public FiltrePlageEnMoisPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.FiltreRechercheModele.PlageEnMois;

        protected override int GetDefaultValue(IDemande demande)
        {
            // The default is 12, not zero, when no range has been set.
            return 12;
        }
    }
}
