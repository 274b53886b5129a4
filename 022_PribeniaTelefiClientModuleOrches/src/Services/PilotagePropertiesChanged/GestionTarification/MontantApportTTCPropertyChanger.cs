/*
 * Keeps a demande consistent when its down-payment amount including tax changes. It derives the HT
 * amount, then has the shared PropertyChangerCommonCheckAndChange recompute the lent value, the
 * down-payment rate and the Scrivener dossier flag. Finally it clears the down-payment origin when
 * the amount falls under the threshold for the product. Every update goes through
 * result.ChangePropertyWithNotificationIfNecessary. The class overrides hooks of
 * PropertyChangerPossiblePercentUniquePropertyBase and is registered as a singleton
 * IPropertyChanger.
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
    public class MontantApportTTCPropertyChanger : PropertyChangerPossiblePercentUniquePropertyBase
    {
        public MontantApportTTCPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur)
            :
                base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange, taxeCalculateur, arrondisseur)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Tarif.MontantApportTTC;

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The HT amount is converted from the TTC value read on the demande itself, not from
            // anything in result.
            double? montantHT = this.TaxeCalculateur.GetMontantHTWithTvaLoyer(demande.Tarif.MontantApportTTC);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantApportHT, demande, montantHT);
            this.CommonCheckAndChange.CalculMontantValeurPretee(ref result, demande);
            this.CommonCheckAndChange.CalculTauxApport(ref result, demande);
            this.CommonCheckAndChange.GereFlagDossierScrivener(ref result, demande);

            // rechargement de la liste des origines d'apport pour mettre a jour les filtres, selon le montant de l'apport
            if (demande.Tarif.ProduitFinancier.Code == "CRED" && demande.Tarif.MontantApportTTC < 15000
                || demande.Tarif.ProduitFinancier.Code != "CRED" && demande.Tarif.MontantApportTTC < 3000)
            {
                // The threshold depends on the product: a CRED product clears below 15000 and any
                // other below 3000, since && binds tighter than ||. For example, CRED at 10000 is
                // cleared, while non-CRED at 5000 is kept. A null amount makes both lifted
                // comparisons false, so the origin stays as it is.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.OrigineApport, demande, null);
            }
        }

        /// <summary>
        /// No default amount is proposed; null is returned for every demande.
        /// </summary>
        protected override double? GetDefaultValue(IDemande demande)
        {
            return null;
        }
    }
}
