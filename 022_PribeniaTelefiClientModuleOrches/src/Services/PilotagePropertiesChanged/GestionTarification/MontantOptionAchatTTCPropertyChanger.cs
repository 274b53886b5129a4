/*
 * Keeps the HT purchase-option amount aligned with its TTC amount. Each change to
 * Tarif.MontantOptionAchatTTC on a demande is converted with
 * TaxeCalculateur.GetMontantHTWithTvaLoyer. The result is stored into Tarif.MontantOptionAchatHT
 * through the change result, so a notification is raised only when needed.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ServiceAsSpecificInterface, typeof(IPropertyChanger))]
    public class MontantOptionAchatTTCPropertyChanger : PropertyChangerPossiblePercentUniquePropertyBase
    {
        public MontantOptionAchatTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange, taxeCalculateur, arrondisseur)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.MontantOptionAchatTTC;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // Only the HT amount is derived; no rate or other dependent property is recomputed for
            // the purchase option here.
            double? montantHT = this.TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.Tarif.MontantOptionAchatTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantOptionAchatHT, demande, montantHT);
        }

        /// <summary>
        /// The purchase-option amount has no default value; null is returned.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }
    }
}
