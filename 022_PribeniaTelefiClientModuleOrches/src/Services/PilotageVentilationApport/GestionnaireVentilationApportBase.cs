/*
 * Redistributes a demande's apport, premier loyer and dépôt de garantie, then writes the results
 * back with their derived values. Each public entry point gets three amounts, either from a
 * subclass hook or from the current Tarif, and passes them to MiseAJourDemande. MiseAJourDemande
 * rounds them and writes them in a fixed order: apport, premier loyer, dépôt. Each write also
 * refreshes the matching HT amount and its rates against the purchase price. It ends with the
 * valeur prêtée, which reads the amounts just written back from the demande. Subclasses choose
 * which demande they handle and how the amounts are split, while this base class does the
 * rounding, the tax conversion and the change recording through PropertyChangerResult.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    using System;

    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

    /// <summary>
    /// Every public method except the abstract predicate ends in MiseAJourDemande, so subclasses
    /// only produce the three amounts and never write to the Tarif themselves.
    /// </summary>
    public abstract class GestionnaireVentilationApportBase : IGestionnaireVentilationApport
    {
        /// <summary>
        /// These collaborators are set once by the constructor, which rejects nulls, so subclasses
        /// can use them without null checks.
        /// </summary>
        protected readonly Arrondisseur Arrondisseur;
        protected readonly IReferentielRepository ReferentielRepository;
        protected readonly TauxCalculateur TauxCalculateur;
        protected readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Lets a caller pick the handler that fits a given demande; nothing in this class calls
        /// it.
        /// </summary>
        public abstract bool EstGestionnaireVentilationApportPourDemande(IDemande demande);
  
        /// <summary>
        /// Takes the Tarif's current apport, dépôt and premier loyer and returns the three amounts
        /// to store. The out order is apport, dépôt, premier loyer, which differs from the
        /// parameter order of MiseAJourDemande.
        /// </summary>
        protected abstract void GetMontantsAvecNouveauMontantDepotGarantie(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant, out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer);

        /// <summary>
        /// Same contract as the dépôt variant, used when the premier loyer is the amount that
        /// changed; the out order is again apport, dépôt, premier loyer.
        /// </summary>
        protected abstract void GetMontantsAvecNouveauMontantPremierLoyer(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantPremierLoyerCourant, out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer);

        /// <summary>
        /// Splits the apport between dépôt and premier loyer. The minimum and maximum for each come
        /// from the demande's MetaDonneesVentilationApport through the public overload below, and
        /// any of them may be null.
        /// </summary>
        protected abstract void VentileMontantApport(double? montantApportCourant, double? montantDepotGarantieCourant, double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum, double? montantPremierLoyerCourant, double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum, out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer);

        protected GestionnaireVentilationApportBase(IReferentielRepository referentielRepository,
                                                    TaxeCalculateur taxeCalculateur,
                                                    Arrondisseur arrondisseur,
                                                    TauxCalculateur tauxCalculateur)
        {
            // Each dependency is checked in turn, so when several are null the exception names the
            // first one in this order.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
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
            this.TaxeCalculateur = taxeCalculateur;
            this.Arrondisseur = arrondisseur;
            this.TauxCalculateur = tauxCalculateur;
        }

        /// <summary>
        /// Lets a subclass decide through DoitAjusterVentilationMontantApport whether the apport
        /// needs a new split.
        /// </summary>
        public void AjusteVentilationMontantApport(IDemande demande,
                                                   PropertyChangerResult result)
        {
            double? montantApport;
            double? montantDepotGarantie;
            double? montantPremierLoyer;

            if (this.DoitAjusterVentilationMontantApport(demande,
                                                         result,
                                                         out montantApport,
                                                         out montantDepotGarantie,
                                                         out montantPremierLoyer) == true)
            {
                this.MiseAJourDemande(demande,
                                      result,
                                      montantApport,
                                      montantPremierLoyer,
                                      montantDepotGarantie);
            }
            else
            {
                // When no adjustment is needed, the current Tarif amounts are written back as they
                // are. This still rounds them and recomputes the HT amounts, the rates and the
                // valeur prêtée from them.
                this.MiseAJourDemande(demande,
                                      result,
                                      demande.Tarif.MontantApportTTC,
                                      demande.Tarif.MontantPremierLoyerTTC,
                                      demande.Tarif.MontantDepotDeGarantie);
            }
        }

        /// <summary>
        /// The hook receives the Tarif's current dépôt as the new value, so the caller must already
        /// have written the changed dépôt onto the demande before calling.
        /// </summary>
        public void RepartieAvecNouveauMontantDepotGarantie(IDemande demande,
                                                            PropertyChangerResult result)
        {
            double? montantApport;
            double? montantDepotGarantie;
            double? montantPremierLoyer;

            this.GetMontantsAvecNouveauMontantDepotGarantie(demande.Tarif.MontantApportTTC,
                                                            demande.Tarif.MontantDepotDeGarantie,
                                                            demande.Tarif.MontantPremierLoyerTTC,
                                                            out montantApport,
                                                            out montantDepotGarantie,
                                                            out montantPremierLoyer);

            // Premier loyer is passed before dépôt here, the reverse of the out parameters above,
            // so the variables must be matched by name and not by position.
            this.MiseAJourDemande(demande,
                                  result,
                                  montantApport,
                                  montantPremierLoyer,
                                  montantDepotGarantie);
        }

        /// <summary>
        /// Same flow as the dépôt case, except the changed premier loyer must already be on the
        /// Tarif when this is called.
        /// </summary>
        public void RepartieAvecNouveauMontantPremierLoyer(IDemande demande,
                                                           PropertyChangerResult result)
        {
            double? montantApport;
            double? montantDepotGarantie;
            double? montantPremierLoyer;

            this.GetMontantsAvecNouveauMontantPremierLoyer(demande.Tarif.MontantApportTTC,
                                                           demande.Tarif.MontantDepotDeGarantie,
                                                           demande.Tarif.MontantPremierLoyerTTC,
                                                           out montantApport,
                                                           out montantDepotGarantie,
                                                           out montantPremierLoyer);

            this.MiseAJourDemande(demande,
                                  result,
                                  montantApport,
                                  montantPremierLoyer,
                                  montantDepotGarantie);
        }

        /// <summary>
        /// Gathers the dépôt and premier loyer bounds from the ventilation metadata and hands them,
        /// with the current Tarif amounts, to the abstract split.
        /// </summary>
        public void VentileMontantApport(IDemande demande,
                                            PropertyChangerResult result)
        {
            double? montantDepotGarantieMinimum = demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMinimum;
            double? montantDepotGarantieMaximum = demande.MetaDonneesVentilationApport.MontantDepotGarantieTTCMaximum;
            double? montantPremierLoyerMinimum = demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMinimum;
            double? montantPremierLoyerMaximum = demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMaximum;
            double? montantApport;
            double? montantDepotGarantie;
            double? montantPremierLoyer;

            this.VentileMontantApport(demande.Tarif.MontantApportTTC,
                                      demande.Tarif.MontantDepotDeGarantie,
                                      montantDepotGarantieMinimum,
                                      montantDepotGarantieMaximum,
                                      demande.Tarif.MontantPremierLoyerTTC,
                                      montantPremierLoyerMinimum,
                                      montantPremierLoyerMaximum,
                                      out montantApport,
                                      out montantDepotGarantie,
                                      out montantPremierLoyer);

            this.MiseAJourDemande(demande,
                                  result,
                                  montantApport,
                                  montantPremierLoyer,
                                  montantDepotGarantie);
        }

        /// <summary>
        /// By default no adjustment is requested, so AjusteVentilationMontantApport falls back to
        /// the current Tarif amounts. Overrides return true together with the three amounts to
        /// apply.
        /// </summary>
        protected virtual bool DoitAjusterVentilationMontantApport(IDemande demande,
                                                                  PropertyChangerResult result,
                                                                  out double? montantApport,
                                                                  out double? montantDepotGarantie,
                                                                  out double? montantPremierLoyer)
        {
            // The out parameters must be assigned before returning; they are ignored when the
            // result is false.
            montantPremierLoyer = montantDepotGarantie = montantApport = null;
            return false;
        }

        /// <summary>
        /// Writes apport first, then premier loyer, then dépôt, and computes the valeur prêtée
        /// last.
        /// </summary>
        private void MiseAJourDemande(IDemande demande,
                                      PropertyChangerResult result,
                                      double? montantApportTTC,
                                      double? montantPremierLoyerTTC,
                                      double? montantDepotGarantieTTC)
        {
            this.MiseAJourMontantApport(this.Arrondisseur.ArrondisParDefaut(montantApportTTC), 
                                        demande, 
                                        result);

            this.MiseAJourMontantPremierLoyer(this.Arrondisseur.ArrondisParDefaut(montantPremierLoyerTTC), 
                                              demande, 
                                              result);

            this.MiseAJourMontantDepotGarantie(this.Arrondisseur.ArrondisParDefaut(montantDepotGarantieTTC), 
                                               demande, 
                                               result);

            // The valeur prêtée reads MontantApportTTC, MontantPremierLoyerTTC/HT and
            // MontantDepotDeGarantie from the demande, so it has to run after the three writes
            // above or it would use stale amounts.
            this.MiseAJourMontantValeurPretee(demande, 
                                              result);
        }

        /// <summary>
        /// Stores the TTC apport, derives the HT apport from it with the loyer VAT, then recomputes
        /// both apport rates against the purchase price.
        /// </summary>
        private void MiseAJourMontantApport(double? montantApportTTC,
                                         IDemande demande,
                                         PropertyChangerResult result)
        {
            // TTC.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantApportTTC,
                                                             demande,
                                                             this.Arrondisseur.ArrondisParDefaut(montantApportTTC));

            // The HT amount is converted from the TTC argument and then rounded; it is not
            // converted from the value just stored on the demande.
            double? montantApportHT = this.Arrondisseur
                                          .ArrondisParDefaut(this.TaxeCalculateur
                                                                 .GetMontantHTWithTvaLoyer(montantApportTTC));

            // HT.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantApportHT,
                                                             demande,
                                                             montantApportHT);

            // Taux TTC.
            double? tauxTTC = null;
            double? tauxHT = null;
            // The rates are computed from the amounts now on the demande, not from the local
            // variables, so they rely on the two writes above having taken place.
            this.TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, 
                                                                      demande.Tarif.MontantApportTTC, 
                                                                      demande.Tarif.MontantApportHT,
                                                                      out tauxTTC, 
                                                                      out tauxHT);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxApportTTC,
                                                             demande,
                                                             tauxTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxApportHT,
                                                             demande,
                                                             tauxHT);
        }

        private void MiseAJourMontantDepotGarantie(double? montantDepotGarantie,
                                                   IDemande demande,
                                                   PropertyChangerResult result)
        {
            // Only one amount exists for the dépôt; the same value is used later in both the TTC
            // and the HT valeur prêtée.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantDepotDeGarantie,
                                                             demande,
                                                             this.Arrondisseur.ArrondisParDefaut(montantDepotGarantie));

            // Taux TTC.
            double? taux = this.TauxCalculateur
                               .CalculTauxParRapportMontantPrixAchatTTC(demande, 
                                                                        demande.Tarif.MontantDepotDeGarantie);
            // The rate is taken from the stored dépôt, so it reflects the rounded value written
            // just above. Only a TTC-based rate is kept for the dépôt.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxDepotDeGarantie,
                                                             demande,
                                                             taux);
        }

        private void MiseAJourMontantPremierLoyer(double? montantPremierLoyerTTC,
                                                  IDemande demande,
                                                  PropertyChangerResult result)
        {
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantPremierLoyerTTC,
                                                             demande,
                                                             this.Arrondisseur.ArrondisParDefaut(montantPremierLoyerTTC));

            // HT stays 0 when the premier loyer does not cover the per-period prestation. Because
            // a lifted comparison with a null operand is false, HT also stays 0 when either amount
            // is null.
            double? montantPremierLoyerHT = 0;

            // The test uses the TTC argument, while the subtraction below uses the TTC value
            // already stored on the demande.
            if (montantPremierLoyerTTC >= demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC)
            {
                // The prestation part is removed before the VAT conversion. For example, a premier
                // loyer of 1200 TTC with a prestation of 200 TTC per period gives
                // GetMontantHTWithTvaLoyer(1000), rounded.
                montantPremierLoyerHT = this.Arrondisseur.ArrondisParDefaut(this.TaxeCalculateur
                                                                                .GetMontantHTWithTvaLoyer(demande.Tarif.MontantPremierLoyerTTC 
                                                                                                          - demande.MetaDonneesPolitiquePrestation.MontantPrestationParPeriodeTTC));
            }

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantPremierLoyerHT,
                                                             demande,
                                                             montantPremierLoyerHT);

            // Taux TTC.
            double? tauxTTC = null;
            double? tauxHT = null;

            // Like the apport rates, these read the premier loyer amounts back from the demande
            // after they have been written.
            this.TauxCalculateur.CalculTauxParRapportMontantPrixAchat(demande, 
                                                                      demande.Tarif.MontantPremierLoyerTTC, 
                                                                      demande.Tarif.MontantPremierLoyerHT,
                                                                      out tauxTTC, 
                                                                      out tauxHT);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerTTC,
                                                             demande,
                                                             tauxTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.TauxPremierLoyerHT,
                                                             demande,
                                                             tauxHT);
        }

        /// <summary>
        /// Computes the amount financed from the purchase price minus the parts paid up front.
        /// Which parts count depends on the product type.
        /// </summary>
        private void MiseAJourMontantValeurPretee(IDemande demande,
                                                  PropertyChangerResult result)
        {
            // Without a TTC purchase price there is nothing to finance, so both valeur prêtée
            // amounts are set to 0 and the product type is not checked.
            if (demande.Bien.MontantPrixAchatTTC == null)
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeTTC,
                                                                 demande,
                                                                 0d);

                result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeHT,
                                                                 demande,
                                                                 0d);
                return;
            }

            // These zeros are what gets stored for a product that is neither credit, location avec
            // option d'achat nor location longue durée.
            double montantValeurPreteTTC = 0;
            double montantValeurPreteHT = 0;

            // For credit, only the apport is deducted. For example, a price of 20000 TTC with an
            // apport of 5000 TTC gives a valeur prêtée of 15000 TTC. Null amounts count as 0.
            if (this.ReferentielRepository.ProduitFinancierContainer.EstCredit(demande.Tarif.ProduitFinancier))
            {
                montantValeurPreteTTC = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - demande.Tarif.MontantApportTTC.GetValueOrDefault());
                montantValeurPreteHT = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT.GetValueOrDefault() - demande.Tarif.MontantApportHT.GetValueOrDefault());
            }
            else if (this.ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(demande.Tarif.ProduitFinancier) ||
                     this.ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(demande.Tarif.ProduitFinancier))
            {
                // For location products, the premier loyer and the dépôt are deducted and the
                // apport is not. For example, 20000 − 3000 − 1000 gives 16000 TTC.
                montantValeurPreteTTC = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() - demande.Tarif.MontantPremierLoyerTTC.GetValueOrDefault() - demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault());
                // The HT side subtracts the same dépôt amount as the TTC side, because the dépôt
                // has no HT variant.
                montantValeurPreteHT = Arrondisseur.ArrondisParDefaut(demande.Bien.MontantPrixAchatHT.GetValueOrDefault() - demande.Tarif.MontantPremierLoyerHT.GetValueOrDefault() - demande.Tarif.MontantDepotDeGarantie.GetValueOrDefault());
            }

            // Both amounts are written even when they are the zero defaults, so a product type
            // change clears a previous valeur prêtée.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeTTC,
                                                             demande,
                                                             montantValeurPreteTTC);

            result.ChangePropertyWithNotificationIfNecessary(d => d.Tarif.MontantValeurPreteeHT,
                                                             demande,
                                                             montantValeurPreteHT);
        }
    }

}
