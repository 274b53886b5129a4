/*
 * Binds the string at Tarif.RestitutionCacher to the inherited single-property changer, adding
 * only the property path and a default. It overrides neither the conversion nor a follow-up step,
 * so the base class handles a plain string unchanged. It is declared as a singleton
 * IPropertyChanger component.
 */
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    /// <inheritdoc />
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.LocateAllTypesFromComponent,
        typeof(IPropertyChanger))]
    public class RestitutionCacherPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression => d => d.Tarif.RestitutionCacher;

        /// <inheritdoc />
        public RestitutionCacherPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override string GetDefaultValue(IDemande demande)
        {
            // This default is an empty string, whereas TauxSaisiCodePropertyChanger defaults its
            // string to null. The property therefore receives a non-null default.
            return string.Empty;
        }
    }
}
