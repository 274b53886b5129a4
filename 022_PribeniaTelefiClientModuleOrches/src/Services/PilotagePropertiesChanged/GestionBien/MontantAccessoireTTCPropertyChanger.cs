/*
 * Reacts to a new TTC accessory amount on the demande's Bien. String input is parsed into a
 * double?, and the default is null. CompleteChange derives MontantAccessoireHT from the new TTC
 * value through the injected TaxeCalculateur and writes it back through the result.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class MontantAccessoireTTCPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        private readonly TaxeCalculateur TaxeCalculateur;

        public MontantAccessoireTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange,
            TaxeCalculateur taxeCalculateur) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // A null TaxeCalculateur fails here at construction with ArgumentNullException instead
            // of later inside CompleteChange.
            TaxeCalculateur = taxeCalculateur ?? throw new ArgumentNullException(nameof(taxeCalculateur));
        }
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.MontantAccessoireTTC;
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Reads MontantAccessoireTTC from the demande, so the HT amount is derived from the
            // value already on the Bien; a null TTC is handed to the calculator unchanged.
            double? montantHTWithoutTva = TaxeCalculateur.GetMontantHTWithTvaBien(demande.Bien.MontantAccessoireTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantAccessoireHT, demande, montantHTWithoutTva);
        }
        protected override double? GetDefaultValue(IDemande demande) => null;

        /// <summary>
        /// Only strings are accepted: non-string input, or a string for which
        /// StringToDoubleNullable gives no value, returns false with outputValue left null.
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
