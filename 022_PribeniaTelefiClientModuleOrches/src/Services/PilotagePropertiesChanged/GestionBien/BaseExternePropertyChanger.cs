/*
 * Ties the demande's Bien.BaseExterne property to an IBaseModele entry from the referential, and
 * registers the class as an IPropertyChanger for each lifetime scope. The property is exposed
 * twice, once as the whole object and once as its Code. Input values are resolved through
 * BaseModeleContainer.TryGet, and the container's BaseModeleArgus entry is the default.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class BaseExternePropertyChanger: PropertyChangerUniqueReferentielPropertyBase<string, string, IBaseModele>
    {

        public BaseExternePropertyChanger(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository, 
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.BaseExterne;
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Bien.BaseExterne.Code;

        protected override IBaseModele GetDefaultValue(IDemande demande)
        {
            // The default is a referential entry, not null, so a demande with no chosen base still
            // points at an existing IBaseModele.
            return this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
        }

        protected override bool TryConvertValue(
            IDemande demande,
            object inputValue,
            out IBaseModele outputValue)
        {
            // The raw input goes to TryGet unchanged, and its boolean and out value are returned
            // as they are, so a value the container does not know gives false.
            return this.ReferentielRepository.BaseModeleContainer.TryGet(inputValue, out outputValue);
        }
    }
}
