/*
 * Handles changes to the Bien's ValeurArgus as a double? with a null default. It narrows input
 * conversion to strings parsed by ConverterServices and makes no follow-on changes.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class ValeurArgusPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        public ValeurArgusPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }


        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.ValeurArgus;

        protected override double? GetDefaultValue(IDemande demande) => null;

        /// <summary>
        /// Conversion fails in two cases: the input is not a string, or StringToDoubleNullable
        /// returns no value for it. outputValue is null on both failure paths, and true comes back
        /// only with a value in hand.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            outputValue = null;
            if (!inputValue.TryCast(out string valeurStr))
            {
                return false;
            }

            outputValue = ConverterServices.StringToDoubleNullable(valeurStr);
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
