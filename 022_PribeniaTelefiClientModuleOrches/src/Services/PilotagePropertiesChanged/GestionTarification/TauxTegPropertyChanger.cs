/*
 * Binds the nullable double at Tarif.TauxTEG to the inherited single-property changer, giving only
 * the property path and a null default. It has no conversion override and no follow-up step. The
 * TauxTEGSaisi field that NiveauPrixPropertyChanger resets is a different property from the one
 * handled here.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class TauxTegPropertyChanger : PropertyChangerUniquePropertyBase<double?>
    {
        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression => d => d.Tarif.TauxTEG;

        /// <inheritdoc />
        public TauxTegPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override double? GetDefaultValue(IDemande demande)
        {
            // The default is always null and does not depend on the demande, so no TEG rate is
            // preset.
            return null;
        }
    }
}
