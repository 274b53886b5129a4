namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    using System;

    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

    /// <summary>
    /// Provider des bornes de ventilation d'apport.
    /// </summary>
    [InversionOfControlComponent]
    public class VentilationApportBornesProvider
    {
        /// <summary>
        /// Le référentiel repository.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// L'arrondisseur.
        /// </summary>
        private readonly Arrondisseur Arrondisseur;

        /// <summary>
        /// Le calculateur de taux.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="VentilationApportBornesProvider"/>.
        /// </summary>
        /// <param name="referentielRepository">Le référentiel repository.</param>
        /// <param name="arrondisseur">L'arrondisseur.</param>
        /// <param name="tauxCalculateur">Le calculateur de taux.</param>
        /// <exception cref="ArgumentNullException">Si le repository, l'arrondisseur ou le calculateur de taux est null.</exception>
        public VentilationApportBornesProvider(IReferentielRepository referentielRepository, Arrondisseur arrondisseur, TauxCalculateur tauxCalculateur)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (arrondisseur == null)
            {
                throw new ArgumentNullException("arrondisseur");
            }
            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }

            this.ReferentielRepository = referentielRepository;
            this.Arrondisseur = arrondisseur;
            this.TauxCalculateur = tauxCalculateur;
        }

        /// <summary>
        /// Récupère le montant de dépôt de garantie minimum et maximum.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="montantDepotGarantieMinimum">Le montant de dépôt de garantie minimum de sortie.</param>
        /// <param name="montantDepotGarantieMaximumn">Le montant de dépôt de garantie maximum de sortie.</param>
        public void GetMontantDepotGarantieMinimumEtMaximum(IDemande demande, out Double? montantDepotGarantieMinimum, out Double? montantDepotGarantieMaximumn)
        {
            // Both bounds default to null, meaning no bound. Products other than LOA or LLD keep
            // them null.
            montantDepotGarantieMaximumn = montantDepotGarantieMinimum = null;

            if (!demande.Bien.MontantPrixAchatTTC.HasValue)
            {
                return;
            }

            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier)
                || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // For LOA and LLD the deposit may be zero. The maximum is a rate of the purchase
                // price, and the same LOA rate parameter is used for LLD.
                montantDepotGarantieMinimum = 0;
                montantDepotGarantieMaximumn = this.GetMontantDepuisParametreTaux(demande, ReferentielRepository.ParametreContainer.TauxMaximumMontantDepotGarantieEnLOA);
            }
        }

        /// <summary>
        /// Récupère le montant de premier loyer minimum et maximum.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="montantPremierLoyerMinimum">Le montant de premier loyer minimum de sortie.</param>
        /// <param name="montantPremierLoyerMaximumn">Le montant de premier loyer maximum de sortie.</param>
        public void GetMontantPremierLoyerMinimumEtMaximum(IDemande demande, out Double? montantPremierLoyerMinimum, out Double? montantPremierLoyerMaximumn)
        {
            montantPremierLoyerMaximumn = montantPremierLoyerMinimum = null;

            if (!demande.Bien.MontantPrixAchatTTC.HasValue)
            {
                return;
            }

            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier)
                || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // The minimum first rent is the per-period service amount, which may itself be
                // null.
                montantPremierLoyerMinimum = demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC;

                // A usage that is neither private nor professional leaves the maximum at null
                // while keeping the minimum.
                if (ReferentielRepository.TypesUsage.EstPrive(demande.Bien.TypeUsage))
                {
                    montantPremierLoyerMaximumn = this.GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMaximumMontantPremierLoyerSiUsagePriveEnLOAEtLLD);
                }
                else if (ReferentielRepository.TypesUsage.EstProfessionnel(demande.Bien.TypeUsage))
                {
                    montantPremierLoyerMaximumn = this.GetMontantDepuisParametreTaux(
                        demande,
                        ReferentielRepository.ParametreContainer.TauxMaximumMontantPremierLoyerSiUsageProfessionnelEnLOAEtLLD);
                }
            }
        }

        /// <summary>
        /// Récupère le montant depuis le paramètre de taux.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="parametreTaux">Le paramètre de taux.</param>
        /// <returns>Le montant récupéré.</returns>
        private Double? GetMontantDepuisParametreTaux(IDemande demande, IParametre parametreTaux)
        {
            // A missing parameter or purchase price gives no bound rather than zero.
            if (parametreTaux == null || demande.Bien.MontantPrixAchatTTC == null)
            {
                return null;
            }

            Double valeur = 0;

            // If the parameter value cannot be read, null is returned, so the bound stays open.
            if (!parametreTaux.TryGetValue(out valeur))
            {
                return null;
            }

            Double? montant = this.TauxCalculateur.CalculValeurDepuisTauxParRapportMontantPrixAchatTTC(demande, valeur);

            // The amount is rounded with ArrondisParDefaut; for a maximum, rounding down keeps the
            // bound within the allowed rate.
            return this.Arrondisseur.ArrondisParDefaut(montant);
        }
    }
}
