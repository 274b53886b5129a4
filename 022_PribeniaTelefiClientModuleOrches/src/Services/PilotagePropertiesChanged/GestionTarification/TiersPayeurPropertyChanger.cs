/*
 * Manages Tarif.TiersPayeur, a third-party role looked up from its code in
 * ReferentielRepository.RolesTiers and addressed both as a whole and through its Code. Its only
 * logic is that lookup and a fixed default role. It does not override CompleteChange, so a change
 * of payer starts no other property change from this class.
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
    public class TiersPayeurPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IRoleTiers>
    {
        /// <inheritdoc />
        public TiersPayeurPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpression
            => d => d.Tarif.TiersPayeur;

        /// <inheritdoc />
        protected override Expression<System.Func<IDemande, object>> PropertyExpressionCode
            => d => d.Tarif.TiersPayeur.Code;

        /// <inheritdoc />
        protected override bool TryConvertValue(IDemande demande, object inputValue, out IRoleTiers outputValue)
        {
            // Success depends solely on the RolesTiers lookup, and any input it cannot match is
            // reported as unconvertible.
            return ReferentielRepository.RolesTiers.TryGet(inputValue, out outputValue);
        }

        /// <inheritdoc />
        protected override IRoleTiers GetDefaultValue(IDemande demande)
        {
            // Unlike most changers here, the default is not null. It is always the Contractant
            // role from the referential, so without an explicit choice the payer role is
            // Contractant.
            return ReferentielRepository.RolesTiers.Contractant;
        }
    }
}
