/*
 * Manages Tarif.NiveauPrix, a referential object that is looked up from its code in
 * ReferentielRepository.NiveauPrix. It is addressed both as the whole object and through its Code
 * path. After a new price level is applied, CompleteChange clears the four entered-rate fields so
 * that rates entered under the former level do not stay on the demande. The default comes from the
 * price-policy metadata held on the demande itself, so it can differ from one demande to another.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class NiveauPrixPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, INiveauPrix>
    {
        /// <inheritdoc />
        public NiveauPrixPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.NiveauPrix;

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpressionCode
            => d => d.Tarif.NiveauPrix.Code;

        /// <inheritdoc />
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Each call below resets one entered rate to null on the same result, alongside the
            // price-level change. TauxSaisiCode is the same property that
            // TauxSaisiCodePropertyChanger validates.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxSaisiCode, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTAEGSaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTICASaisi, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxTEGSaisi, demande, null);
        }

        /// <inheritdoc />
        protected override INiveauPrix GetDefaultValue(IDemande demande)
        {
            // The default is read from MetaDonneesPolitiquePrix on the demande, not from the
            // referential, so it follows that demande's price policy.
            return demande.MetaDonneesPolitiquePrix.NiveauPrixParDefaut;
        }

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out INiveauPrix outputValue)
        {
            // The repository lookup alone decides whether the input is accepted. No warning is
            // added here when it fails.
            return ReferentielRepository.NiveauPrix.TryGet(inputValue, out outputValue);
        }
    }
}
