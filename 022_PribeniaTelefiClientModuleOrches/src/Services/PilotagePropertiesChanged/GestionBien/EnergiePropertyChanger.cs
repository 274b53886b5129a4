/*
 * Handles Bien.Energie, a referential IEnergie object with a string Code, through
 * PropertyChangerUniqueReferentielPropertyBase. An incoming value is resolved by a lookup in the
 * referential Energies, and the default is null. After a change, CompleteChange clears
 * MontantEcotaxe and MontantSuperMalus on the vehicle. It also sets
 * MetaDonneesConfigurationBien.DoitCalculerEcotaxe to true, so these amounts are not kept from the
 * previous energy.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Interface, typeof(IPropertyChanger))]
    public class EnergiePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, IEnergie>
    {
        public EnergiePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, 
                                               PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Energie;

        /// <summary>
        /// Selects the string Code of the energy, alongside the object selected by
        /// PropertyExpression.
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Bien.Energie.Code;

        protected override IEnergie GetDefaultValue(IDemande demande)
        {
            return null;
        }

        protected override bool TryConvertValue(IDemande demande, object inputValue, out IEnergie outputValue)
        {
            // Delegates entirely to the Energies lookup: both the success flag and outputValue are
            // whatever TryGet yields for inputValue.
            return ReferentielRepository.Energies.TryGet(inputValue, out outputValue);
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Each of the three updates goes through the same result, so they are recorded
            // together with the energy change itself.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
        }
    }
}
