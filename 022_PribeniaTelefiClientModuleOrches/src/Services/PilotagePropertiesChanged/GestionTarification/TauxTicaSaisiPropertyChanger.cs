/*
 * Handles the entered TICA rate on a demande's tarif, a nullable double parsed from string input.
 * Once it changes, CompleteChange sets the entered TAEG and TEG rates to null, so a TICA value set
 * here does not sit alongside earlier entries of the other two rates. The TAEG and TEG changers
 * mirror this for their two siblings.
 */
using JetBrains.Annotations;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, typeof(IPropertyChanger))]
    public class TauxTicaSaisiPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        public TauxTicaSaisiPropertyChanger([NotNull] IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return d => d.Tarif.TauxTICASaisi; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Example: with TAEG 3.5 and TEG 2.9 already entered, setting TICA to 3.1 leaves TICA
            // at 3.1 and both of the others null.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, null);
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            // Null stands for no rate entered, rather than zero.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            // The out value must be assigned before any early return, so callers see null on every
            // failure path.
            outputValue = null;
            string inputAsString;
            // Input that is not a string is rejected without trying the converter.
            if (!inputValue.TryCast(out inputAsString))
            {
                return false;
            }

            outputValue = this.ConverterServices.StringToDoubleNullable(inputAsString);
            // A null from the converter is reported as a failed conversion. This means a rate
            // cannot be cleared through this conversion path.
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
