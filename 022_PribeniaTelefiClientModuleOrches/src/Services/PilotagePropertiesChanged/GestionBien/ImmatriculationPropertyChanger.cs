/*
 * Handles Bien.Immatriculation as a string through PropertyChangerUniquePropertyBase. It gives
 * only the property selector and the default value; everything else is inherited. It is registered
 * as a SingleInstance IPropertyChanger.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class ImmatriculationPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public ImmatriculationPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Immatriculation;

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is an empty string rather than null, unlike the nullable changers next
            // to it, so anything reading this default always gets a non-null string.
            return string.Empty;
        }
    }
}
