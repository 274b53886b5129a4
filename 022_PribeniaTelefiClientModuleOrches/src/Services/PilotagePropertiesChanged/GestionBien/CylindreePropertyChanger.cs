/*
 * Reacts to changes of the request's Bien.Cylindree property as a nullable integer. It only names
 * the target property and its default; conversion and change handling come from
 * PropertyChangerUniquePropertyBase. The attribute marks it as a SingleInstance component exposed
 * through IPropertyChanger.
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
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class CylindreePropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        public CylindreePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Selects the one request property this changer is bound to.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Cylindree;

        protected override int? GetDefaultValue(IDemande demande)
        {
            // The default is null, not zero, so an absent value stays distinct from a real 0.
            return null;
        }
    }
}
