/*
 * Manages Tarif.Quantieme, a referential object looked up in ReferentielRepository.Quantiemes and
 * addressed both as a whole and through its Code. Unlike NiveauPrixPropertyChanger, it does not
 * override CompleteChange, so changing it starts no follow-up property changes from this class.
 * Its default is null rather than a value taken from the demande or the referential.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class QuantiemePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IQuantieme>
    {
        /// <inheritdoc />
        public QuantiemePropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.Quantieme;

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpressionCode
            => d => d.Tarif.Quantieme.Code;

        /// <inheritdoc />
        protected override IQuantieme GetDefaultValue(IDemande demande)
        {
            // The default is always null, whatever the demande holds, so no quantieme is
            // preselected.
            return null;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out IQuantieme outputValue)
        {
            // Success depends only on whether Quantiemes holds an entry matching the input. Unlike
            // TauxSaisiCodePropertyChanger, this class records no validation warning when the
            // lookup fails.
            return ReferentielRepository.Quantiemes.TryGet(inputValue, out outputValue);
        }
    }
}
