/*
 * Reacts to a change of the first rent TTC by deriving its HT amount and its two rates, TTC and
 * HT. The HT amount excludes the per-period service TTC before conversion. Both rates are then
 * computed by TauxCalculateur relative to the purchase price. Every result is written through
 * ChangePropertyWithNotificationIfNecessary.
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
    public class MontantPremierLoyerTTCPropertyChanger : PropertyChangerPossiblePercentUniquePropertyBase
    {
        /// <summary>
        /// Used to compute the first-rent rates; the constructor makes it non-null.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;

        public MontantPremierLoyerTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange, taxeCalculateur, arrondisseur)
        {
            // This dependency is not passed to the base constructor, so it is checked here.
            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }

            this.TauxCalculateur = tauxCalculateur;
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.MontantPremierLoyerTTC;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The per-period service amount TTC is subtracted before conversion. For example, a
            // first rent of 1200 TTC with 200 of service passes 1000 to the converter. If either
            // operand is null, the lifted subtraction yields null.
            double? montantHT = this.TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.Tarif.MontantPremierLoyerTTC - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantPremierLoyerHT, demande, montantHT);

            double? taux = null;
            double? tauxHt = null;
            // The HT input is read from demande.Tarif.MontantPremierLoyerHT, not from the local
            // montantHT. Which of the two it holds depends on what
            // ChangePropertyWithNotificationIfNecessary does to the demande.
            this.TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, demande.Tarif.MontantPremierLoyerTTC, demande.Tarif.MontantPremierLoyerHT, out taux, out tauxHt);
            // Both rates are written even when the calculator leaves them null.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerTTC, demande, taux);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerHT, demande, tauxHt);
        }

        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }
    }
}
