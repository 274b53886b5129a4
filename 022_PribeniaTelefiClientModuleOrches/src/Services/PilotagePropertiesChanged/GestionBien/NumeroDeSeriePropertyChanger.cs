/*
 * Handles Bien.NumeroDeSerie as a string via PropertyChangerUniquePropertyBase. It supplies only
 * the property selector and an empty-string default; conversion and change handling come from the
 * base. It is registered as a SingleInstance IPropertyChanger.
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
    public class NumeroDeSeriePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public NumeroDeSeriePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.NumeroDeSerie;

        protected override string GetDefaultValue(IDemande demande)
        {
            // Empty string, not null, so the default value is never null.
            return string.Empty;
        }
    }
}
