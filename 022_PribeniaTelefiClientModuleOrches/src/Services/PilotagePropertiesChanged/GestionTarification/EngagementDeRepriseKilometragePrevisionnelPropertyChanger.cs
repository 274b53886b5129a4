/*
 * Binds the nullable integer at Tarif.EngagementDeReprise.KilometragePrevisionnel to the inherited
 * single-property changer logic, adding only the property path and a default value. The attribute
 * declares the class as a singleton component exposed as IPropertyChanger, so one instance serves
 * every demande. The constructor passes its four services unchanged to the base class.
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
    public class EngagementDeRepriseKilometragePrevisionnelPropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression => d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel;

        /// <inheritdoc />
        public EngagementDeRepriseKilometragePrevisionnelPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override int? GetDefaultValue(IDemande demande)
        {
            // No default is derived from the demande. The default is always null, so there is no
            // forecast mileage until a value is supplied.
            return null;
        }
    }
}
