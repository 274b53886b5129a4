/*
 * Binds PolitiquePrixPossibleCode to the shared property-changer pipeline as a raw string that
 * defaults to string.Empty. The value is kept as a code and not resolved against a referential.
 * The class is registered as an IPropertyChanger for each lifetime scope.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class PolitiquePrixPossibleCodePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public PolitiquePrixPossibleCodePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// The target is a code string on the demande, not a referential object with a separate
        /// Code path.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.PolitiquePrixPossibleCode;

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default is string.Empty rather than null.
            return string.Empty;
        }
    }
}
