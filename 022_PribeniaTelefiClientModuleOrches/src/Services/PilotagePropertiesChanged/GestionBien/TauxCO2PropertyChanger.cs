/*
 * Handles changes to the Bien's TauxCO2 as an int? with a null default, leaving input conversion
 * to the base class. After a change it clears the tax amounts and sets DoitCalculerEcotaxe.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class TauxCO2PropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        /// <summary>
        /// Set once by the constructor from the injected argument.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;

        public TauxCO2PropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange,
            TaxeCalculateur taxeCalculateur) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            TaxeCalculateur = taxeCalculateur;
        }
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.TauxCO2;
        /// <summary>
        /// Sets MontantEcotaxe and MontantSuperMalus to null and DoitCalculerEcotaxe to true,
        /// matching PuissanceFiscalePropertyChanger, so amounts tied to the previous CO2 rate are
        /// not carried forward on the Bien.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
        }

        protected override int? GetDefaultValue(IDemande demande) => null;
    }
}
