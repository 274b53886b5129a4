/*
 * Manages the entered rate code at Tarif.TauxSaisiCode and validates it during conversion. Input
 * that cannot be cast to a string is rejected. A string of the wrong length is accepted as null
 * and leaves a TEL_063 warning in the demande's validation metadata. NiveauPrixPropertyChanger
 * also sets this property to null whenever the price level changes.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class TauxSaisiCodePropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        /// <inheritdoc />
        public TauxSaisiCodePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.TauxSaisiCode;

        /// <inheritdoc />
        protected override string GetDefaultValue(IDemande demande)
        {
            return null;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out string outputValue)
        {
            // A failed cast is the only path that reports failure to the caller.
            if (!inputValue.TryCast(out outputValue))
            {
                outputValue = null;
                return false;
            }

            // Only an exact length of 8 is kept. For example, "12345678" passes unchanged, while
            // "1234567" or an empty or null string becomes null.
            if (string.IsNullOrEmpty(outputValue) || outputValue.Length != 8)
            {
                outputValue = null;
                // The warning goes into the demande's validation metadata, so the entry is
                // reported without blocking the change.
                demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_063, string.Empty);
            }

            // Returning true even after the length check failed means the caller receives a null
            // value instead of treating the input as unconvertible.
            return true;
        }
    }
}
