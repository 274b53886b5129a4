/*
 * Handles Bien.GarantieConcessionnaire as a nullable integer on top of
 * PropertyChangerUniquePropertyBase. It supplies only the property selector and a null default;
 * conversion and change handling are those of the base class. It is registered as a SingleInstance
 * IPropertyChanger.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class GarantieConcessionnairePropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        public GarantieConcessionnairePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Selects the single request property this changer is bound to.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.GarantieConcessionnaire;

        protected override int? GetDefaultValue(IDemande demande)
        {
            // The default is null rather than zero, so no guarantee duration is assumed when none
            // is given.
            return null;
        }
    }
}
