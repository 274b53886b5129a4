/*
 * Declares Bien.CleArgus as a plain string property for the shared property-changer pipeline, with
 * an empty string as its default. It has no conversion and no follow-up changes of its own, and it
 * is registered as an IPropertyChanger for each lifetime scope.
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
    public class CleArgusPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public CleArgusPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.CleArgus;

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is string.Empty rather than null.
            return string.Empty;
        }
    }
}
