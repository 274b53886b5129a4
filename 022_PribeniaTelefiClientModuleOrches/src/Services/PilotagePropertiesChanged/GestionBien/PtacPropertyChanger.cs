/*
 * Binds a changer for the Bien's Ptac, typed double?, to its property and gives null as its
 * default value.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class PtacPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        public PtacPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// With no TryConvertValue or CompleteChange override here, input conversion and any
        /// follow-on changes come from PropertyChangerUniquePropertyBase; unlike the accessory and
        /// Argus changers, nothing in this class restricts input to strings.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Ptac;

        protected override double? GetDefaultValue(IDemande demande) => null;
    }
}
