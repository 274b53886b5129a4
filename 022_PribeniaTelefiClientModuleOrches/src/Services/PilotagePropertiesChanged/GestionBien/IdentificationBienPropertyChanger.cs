/*
 * Resolves MetaDonneesConfigurationBien.IdentificationBien to an IIdentificationBien entry from
 * the referential, exposed both as the object and as its Code. Input is converted through
 * IdentificationsBien.TryGet, and the default is the repository's BienNonIdentifier entry. The
 * class is registered as an IPropertyChanger for each lifetime scope.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.LifeTimeScope, ComponentServiceType.AsInterfaces, typeof(IPropertyChanger))]
    public class IdentificationBienPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IIdentificationBien>
    {
        public IdentificationBienPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.MetaDonneesConfigurationBien.IdentificationBien;
        /// <summary>
        /// The Code path mirrors the object path, so the value can be reached either by the object
        /// or by its code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.MetaDonneesConfigurationBien.IdentificationBien.Code;

        protected override IIdentificationBien GetDefaultValue(IDemande demande)
        {
            // The default is an existing referential entry, not null.
            return this.ReferentielRepository.IdentificationsBien.BienNonIdentifier;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IIdentificationBien outputValue)
        {
            // The raw input is passed to TryGet, and its result is returned unchanged, so an
            // unknown value gives false.
            return this.ReferentielRepository.IdentificationsBien.TryGet(inputValue, out outputValue);
        }
    }
}
