/*
 * Handles changes to the asset's vehicle reference, a plain string on Bien. This class overrides
 * neither the completion step nor the conversion, so the base class behaviour applies to both; a
 * reset yields an empty string.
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
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces, typeof(IPropertyChanger))]
    public class ReferenceVehiculePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public ReferenceVehiculePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return d => d.Bien.ReferenceVehicule; }
        }

        protected override string GetDefaultValue(IDemande demande)
        {
            // A reset gives an empty string rather than null, so the reference stays non-null,
            // unlike the filter's text fields, which reset to null.
            return string.Empty;
        }
    }
}
