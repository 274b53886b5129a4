/*
 * Resolves TypeApprocheFinancement to an ITypeApprocheFinancement entry from the referential,
 * exposed as the object and as its Code. Input goes through TypesApprocheFinancement.TryGet, and
 * the default is the repository's Duree entry. The class is registered as an IPropertyChanger for
 * each lifetime scope and adds no follow-up changes.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionDemande
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class TypeApprocheFinancementPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, ITypeApprocheFinancement>
    {
        public TypeApprocheFinancementPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.TypeApprocheFinancement;
        /// <summary>
        /// The Code path follows the same object, so either form of the value can be targeted.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.TypeApprocheFinancement.Code;

        protected override ITypeApprocheFinancement GetDefaultValue(IDemande demande)
        {
            // The default is a referential entry taken from the repository, not null.
            return this.ReferentielRepository.TypesApprocheFinancement.Duree;
        }

        protected override bool TryConvertValue(
            IDemande demande,
            object inputValue,
            out ITypeApprocheFinancement outputValue)
        {
            // The raw input is passed to TryGet, and its result is returned unchanged, so an
            // unknown value gives false.
            return this.ReferentielRepository.TypesApprocheFinancement.TryGet(inputValue, out outputValue);
        }
    }
}
