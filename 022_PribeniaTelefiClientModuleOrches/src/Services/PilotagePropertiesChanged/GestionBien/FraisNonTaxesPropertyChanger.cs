/*
 * Handles Bien.FraisNonTaxes as a nullable double. String input is parsed by ConverterServices,
 * other input types are refused, and the default is null. After a change, CompleteChange asks
 * PropertyChangerCommonCheckAndChange to recompute MontantPrixAchatHT and then
 * MontantValeurPretee. It passes the same result to both, so the two recalculations are added to
 * the change being built.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class FraisNonTaxesPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        private readonly TaxeCalculateur TaxeCalulateur;

        public FraisNonTaxesPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, 
                                            PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // Rejects a missing TaxeCalculateur at construction.
            TaxeCalulateur = taxeCalculateur ?? throw new ArgumentNullException(nameof(taxeCalculateur));
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.FraisNonTaxes;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The purchase price HT is recalculated first and the lent value second, both on the
            // same result.
            CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
            CommonCheckAndChange.CalculMontantValeurPretee(ref result, demande);
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }

        /// <summary>
        /// Only a string input that StringToDoubleNullable turns into a value returns true. A boxed
        /// double, or a string converted to null, returns false with outputValue null.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            outputValue = null;

            if (!inputValue.TryCast<string>(out _))
            {
                return false;
            }
            // The converter receives the original object; the TryCast above only checks its type.
            outputValue = ConverterServices.StringToDoubleNullable(inputValue);
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
