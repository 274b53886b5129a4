/*
 * Handles changes to the Bien's PuissanceFiscale as an int? with a null default. It relies on the
 * base class for input conversion, and after a change it drops the computed tax amounts and sets
 * DoitCalculerEcotaxe.
 */
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Services, typeof(IPropertyChanger))]
    public class PuissanceFiscalePropertyChanger : PropertyChangerUniquePropertyBase<int?>
    {
        public PuissanceFiscalePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository,
            ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange) :
            base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.PuissanceFiscale;

        protected override int? GetDefaultValue(IDemande demande) => null;

        /// <summary>
        /// MontantEcotaxe and MontantSuperMalus are set to null and DoitCalculerEcotaxe to true.
        /// These are the same three updates the DateMiseEnCirculation and TauxCO2 changers make, so
        /// amounts tied to the previous fiscal power are not kept on the Bien.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
        }
    }
}
