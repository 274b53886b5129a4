/*
 * Computes the lower and upper bounds of the option amount, in TTC and HT, for a request. Bounds
 * exist only for products where EstLocationOptionAchat or EstLocationLongueDuree holds. Without a
 * trade-in, both bounds come from rate parameters. With a dealer or management-company trade-in,
 * the minimum comes from a separate rate and the maximum is the purchase price of the good. Each
 * rate-based bound comes from the private helper, which turns a rate into an HT amount through the
 * rate calculator, rounds it and derives the TTC with the rent VAT. It is registered as a
 * singleton under its own type.
 */
using System;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMontantOptionAchat
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self)]
    public class MontantOptionAchatBornesProvider
    {
        #region Properties

        private readonly Arrondisseur Arrondisseur;

        private readonly IReferentielRepository ReferentielRepository;

        private readonly TauxCalculateur TauxCalculateur;

        private readonly TaxeCalculateur TaxeCalculateur;

        #endregion Properties

        #region Constructors

        public MontantOptionAchatBornesProvider(
            IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur,
            Arrondisseur arrondisseur,
            TauxCalculateur tauxCalculateur)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException(nameof(taxeCalculateur));
            }

            if (arrondisseur == null)
            {
                throw new ArgumentNullException(nameof(arrondisseur));
            }

            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException(nameof(tauxCalculateur));
            }

            ReferentielRepository = referentielRepository;
            TaxeCalculateur = taxeCalculateur;
            Arrondisseur = arrondisseur;
            TauxCalculateur = tauxCalculateur;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Any case not matched, such as another product or another trade-in commitment type,
        /// leaves all four outputs null, which callers must read as no bound. The request must not
        /// be null, because its Tarif is read directly.
        /// </summary>
        public void GetMontantOptionAchatMinimumEtMaximum(
            IDemande demande,
            out double? montantOptionAchatTTCMinimum,
            out double? montantOptionAchatHTMinimum,
            out double? montantOptionAchatTTCMaximum,
            out double? montantOptionAchatHTMaximum)
        {
            // The four outputs start null so that every early exit and every unmatched case
            // returns without bounds.
            montantOptionAchatHTMaximum = montantOptionAchatTTCMaximum = montantOptionAchatHTMinimum = montantOptionAchatTTCMinimum = null;

            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier)
                || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // Without a trade-in, the minimum and the maximum use two different rate
                // parameters, both applied to the HT purchase price.
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstSansReprise(demande.Tarif.TypeEngagementReprise))
                {
                    GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMinimumMontantOptionAchatEnLOAEtLLD,
                        true,
                        out montantOptionAchatTTCMinimum,
                        out montantOptionAchatHTMinimum);

                    GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMaximumMontantOptionAchatEnLOAEtLLDSansReprise,
                        true,
                        out montantOptionAchatTTCMaximum,
                        out montantOptionAchatHTMaximum);

                    return;
                }

                // The dealer and management-company branches are identical. Both use the trade-in
                // minimum rate and cap the amount at the purchase price, TTC and HT, as stored on
                // the good without rounding.
                if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseConcessionnaire(demande.Tarif.TypeEngagementReprise))
                {
                    GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise,
                        true,
                        out montantOptionAchatTTCMinimum,
                        out montantOptionAchatHTMinimum);

                    montantOptionAchatTTCMaximum = demande.Bien.MontantPrixAchatTTC;
                    montantOptionAchatHTMaximum = demande.Bien.MontantPrixAchatHT;

                    return;
                }

                if (ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise))
                {
                    GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMinimumMontantOptionAchatEnLOAEtLLDAvecReprise,
                        true,
                        out montantOptionAchatTTCMinimum,
                        out montantOptionAchatHTMinimum);

                    montantOptionAchatTTCMaximum = demande.Bien.MontantPrixAchatTTC;
                    montantOptionAchatHTMaximum = demande.Bien.MontantPrixAchatHT;
                }
            }
        }

        /// <summary>
        /// Fills one TTC/HT pair from a rate parameter. Both outputs stay null when the parameter
        /// is missing, the purchase price TTC is missing, or the rate cannot be read, so a bound is
        /// either fully set or fully absent.
        /// </summary>
        private void GetMontantDepuisParametreTaux(
            IDemande demande,
            IParametre parametreTaux,
            bool depuisMontantPrixAchatHT,
            out double? montantTTC,
            out double? montantHT)
        {
            montantHT = montantTTC = null;

            // The purchase price TTC is checked here in both modes, so a missing TTC blocks the
            // computation even when the rate is applied to the HT price.
            if (parametreTaux == null || demande.Bien.MontantPrixAchatTTC == null)
            {
                return;
            }

            double taux = default;

            if (!parametreTaux.TryGetValue(out taux))
            {
                return;
            }

            if (depuisMontantPrixAchatHT)
            {
                // The rate calculator's result is used as the HT amount. If it returns null, the
                // bound becomes 0 rather than null, so the caller still receives a bound.
                double? montantTTCMinimum = TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatHT(demande, taux);

                montantHT = montantTTCMinimum ?? 0;
                // HT is rounded first and TTC is derived from the rounded HT, so the pair stays
                // consistent with the rent VAT instead of each being rounded separately.
                montantHT = Arrondisseur.ArrondisParDefaut(montantHT);
                montantTTC = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantTTCWithTvaLoyer(montantHT));

                return;
            }

            double? montantHTMinimum = TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, taux);

            montantTTC = montantHTMinimum ?? 0;
            montantTTC = Arrondisseur.ArrondisParDefaut(montantTTC);
            montantHT = Arrondisseur.ArrondisParDefaut(TaxeCalculateur.GetMontantHTWithTvaLoyer(montantTTC));
        }

        #endregion Methods
    }
}
