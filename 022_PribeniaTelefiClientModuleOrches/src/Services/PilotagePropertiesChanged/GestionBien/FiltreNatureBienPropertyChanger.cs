/*
 * Resolves the FiltreRechercheModele.NatureBien filter to an INatureBien entry through
 * NatureBiens.TryGet, and defaults to null rather than to a referential entry. After each change
 * it refreshes the eco-tax and super-malus amounts and the DoitCalculerEcotaxe metadata flag. It
 * then runs the shared BienFiltreCompleteChange step. All these calls work on the same
 * PropertyChangerResult, passed by ref.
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
    public class FiltreNatureBienPropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, INatureBien>
    {
        public FiltreNatureBienPropertyChanger(
            IServiceLocator serviceLocator,
            IReferentielRepository referentielRepository,
            ConverterServices converterServices,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.FiltreRechercheModele.NatureBien;
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.FiltreRechercheModele.NatureBien.Code;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande);
            // This call passes an extra true argument, which the two amount refreshes above do
            // not.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);

            // The shared filter step runs after the three local notifications, so it sees a result
            // that already holds them.
            this.CommonCheckAndChange.BienFiltreCompleteChange(ref result, demande);
        }

        protected override INatureBien GetDefaultValue(IDemande demande)
        {
            // Null is the default here, unlike BaseExterne or IdentificationBien, which fall back
            // to a referential entry.
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out INatureBien outputValue)
        {
            // A value that NatureBiens does not know makes TryGet return false, and that is passed
            // straight back.
            return this.ReferentielRepository.NatureBiens.TryGet(inputValue, out outputValue);
        }
    }
}
