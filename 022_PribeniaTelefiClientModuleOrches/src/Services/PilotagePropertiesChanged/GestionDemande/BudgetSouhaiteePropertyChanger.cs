/*
 * Handles BudgetSouhaitee as a nullable double that defaults to null. User input is accepted only
 * when it is a string that ConverterServices turns into a value. After each change it re-notifies
 * DureeSouhaitee and runs GereFlagDossierScrivener, on the same result passed by ref. This mirrors
 * DureeSouhaiteePropertyChanger, which re-notifies BudgetSouhaitee in the same way.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class BudgetSouhaiteePropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        public BudgetSouhaiteePropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository, 
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.BudgetSouhaitee;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.DureeSouhaitee, demande);
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // An out parameter must be set on every path, so it is cleared first and the early
            // return leaves it null.
            outputValue = null;
            // Only input that TryCast yields as a string goes on; any other input is rejected.
            if (!inputValue.TryCast(out string sSeisie))
            {
                return false;
            }

            outputValue = this.ConverterServices.StringToDoubleNullable(sSeisie);

            // Success means the converter produced a value. If StringToDoubleNullable returns null
            // for the string, the method returns false and the output stays null.
            return outputValue.HasValue;
        }
    }
}
