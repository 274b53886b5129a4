/*
 * Handles the Bien.EstEcotaxeBonus flag as a bool that defaults to false. After each change it
 * re-notifies the dependent amounts and then hands the same result to
 * PiloteBienConfigurateurModele. The result is passed by ref through every step, so all follow-up
 * notifications collect in one PropertyChangerResult.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageBien;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class EstEcoTaxeBonusPropertyChanger : PropertyChangerUniquePropertyBase<bool>
    {
        /// <summary>
        /// Injected helper that carries the eco-tax follow-up step. The constructor rejects null,
        /// so CompleteChange calls it without a check.
        /// </summary>
        private readonly PiloteBienConfigurateurModele PiloteBienConfigurateurModele;

        public EstEcoTaxeBonusPropertyChanger(
            IServiceLocator serviceLocator,
            PiloteBienConfigurateurModele piloteBienConfigurateurModele,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            this.PiloteBienConfigurateurModele = piloteBienConfigurateurModele ?? throw new ArgumentNullException(nameof(piloteBienConfigurateurModele));
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.EstEcotaxeBonus;

        protected override bool GetDefaultValue(IDemande demande)
        {
            return false;
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The super-malus and eco-tax amounts are refreshed first, in this order, so both
            // notifications are in the result before the configurator adds its own.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande);

            // Runs last and receives the result that already holds the two amount notifications.
            this.PiloteBienConfigurateurModele.EcoTaxeCompleteChange(ref result, demande);
        }
    }
}
