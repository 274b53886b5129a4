/*
 * Converts a stored business tarif, the Tarif inside a TarifBOWrapper, into a new client-side
 * IDemande that the orchestration module can show and recalculate. GetDemandeLocal is the only
 * public method. It creates a fresh DemandeLocal in the shared Demande field and copies the header
 * data. It then calls the private Load and Populate methods in a fixed order; each reads the Tarif
 * and writes one part of that same Demande. Codes from the tarif become referential objects
 * through IReferentielRepository, and HT amounts, rates and seniority are derived with
 * TaxeCalculateur, TauxCalculateur and AncienneteCalculateur. The order matters because later
 * steps read what earlier ones wrote, such as the user, the contractant type and the price policy
 * code.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Common.Exceptions;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.ConversionTarification
{
    /// <summary>
    /// Holds the injected services and the demande being built. The private loaders take the Tarif
    /// as a parameter but write their output into the Demande field. They therefore rely on
    /// GetDemandeLocal having created that field's current instance and set its user before they
    /// run.
    /// </summary>
    public class TarifBOToDemandeLocal
    {
        /// <summary>
        /// Attributs
        /// </summary>
        private readonly AncienneteCalculateur AncienneteCalculateur;
        /// <summary>
        /// Supplies the Today and Now values for the date defaults of the conversion: the vehicle
        /// age, the delivery reference date, the registration date fallbacks for model searches,
        /// the SIV warning date and the eco-tax date. It is also handed to each new DemandeLocal.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;
        /// <summary>
        /// Used only for the debug trace of the payer role chosen in LoadTarifLocal.
        /// </summary>
        private readonly OrchestrationTarificationLoggerMetier LoggerMetier;
        /// <summary>
        /// Turns the tarif's codes into referential objects and supplies the parameters and the
        /// TEL_ error entries added to the demande. It is also passed to each new DemandeLocal and
        /// DepassementKilometrageLocal built here.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Computes the apport, deposit, first-rent and buy-back rates from amounts and the
        /// demande, and the discounted configuration amounts through GetValeur.
        /// </summary>
        private readonly TauxCalculateur TauxCalculateur;
        /// <summary>
        /// Derives HT amounts from TTC ones. Prices, options, accessories and the apport use the
        /// bien's VAT, and the first rent uses the rent VAT.
        /// </summary>
        private readonly TaxeCalculateur TaxeCalculateur;
        /// <summary>
        /// The demande under construction. The constructor fills it and GetDemandeLocal replaces it
        /// at the start of every call, so it is never null. Every Load and Populate method writes
        /// into whatever instance it holds at that moment, and they are only reached from
        /// GetDemandeLocal.
        /// </summary>
        private IDemande Demande;

        /// <summary>
        /// Log
        /// </summary>
        protected readonly static global::Common.Logging.ILog Logger = global::Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Splits a plate into one or two letters, one to three digits and one or two letters, with
        /// each dash optional and case ignored. ExplicitCapture keeps only the named groups that
        /// the reformatting in LoadBienLocal reads. The pattern is compiled once for the whole
        /// class.
        /// </summary>
        private static readonly Regex regexNewImmat = new Regex("^(?<firstPart>[A-Z]{1,2})-?(?<middlePart>[0-9]{1,3})-?(?<lastPart>[A-Z]{1,2})$", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Constructeur de la classe TarifBOToDemandeLocal.
        /// </summary>
        public TarifBOToDemandeLocal(IReferentielRepository referentielRepository,
            IApplicationDateTime applicationDateTime,
            ConverterServices converterServices,
            TaxeCalculateur taxeCalculateur,
            TauxCalculateur tauxCalculateur,
            AncienneteCalculateur ancienneteCalculateur,
            OrchestrationTarificationLoggerMetier loggerMetier)
        {
            // Each dependency is checked before any field is assigned, and a null one throws
            // ArgumentNullException naming the parameter. The stored services are therefore never
            // null afterwards.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            if (converterServices == null)
            {
                throw new ArgumentNullException("converterServices");
            }
            if (taxeCalculateur == null)
            {
                throw new ArgumentNullException("taxeCalculateur");
            }
            if (tauxCalculateur == null)
            {
                throw new ArgumentNullException("tauxCalculateur");
            }
            if (ancienneteCalculateur == null)
            {
                throw new ArgumentNullException("ancienneteCalculateur");
            }

            if (loggerMetier == null)
            {
                throw new ArgumentNullException("loggerMetier");
            }

            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
            TaxeCalculateur = taxeCalculateur;
            TauxCalculateur = tauxCalculateur;
            AncienneteCalculateur = ancienneteCalculateur;
            LoggerMetier = loggerMetier;

            // GetDemandeLocal replaces this instance on every call, so nothing written into it
            // ever reaches a returned demande.
            Demande = new DemandeLocal(this.ReferentielRepository, ApplicationDateTime);
        }

        /// <summary>
        /// Récupère la demande local a partir du tarif business.
        /// </summary>
        /// <param name="tarifBOWrapper"></param>
        /// <param name="utilisateur"></param>
        /// <returns></returns>
        public IDemande GetDemandeLocal(TarifBOWrapper tarifBOWrapper, Utilisateur utilisateur)
        {
            // A new DemandeLocal per call keeps data from an earlier conversion out of this one.
            // The user is set before anything else because later steps read it:
            // GetTarifIdentifiant in LoadTarifLocal, the agence test in
            // PopulateTiersParticulierLocal and the expert test in SetTauxTauxSaisi.
            Demande = new DemandeLocal(this.ReferentielRepository, ApplicationDateTime);
            Demande.Utilisateur = utilisateur;

            // A null wrapper or a null tarif is not an error: the caller gets a demande that holds
            // only the user.
            if (tarifBOWrapper == null)
            {
                return Demande;
            }

            Tarif tarifBO = tarifBOWrapper.TarifBO;
            if (tarifBO == null)
            {
                return Demande;
            }

            TiersApporteur tiersApporteur = tarifBO.Apporteur;
            if (tiersApporteur != null)
            {
                Demande.Apporteur = tiersApporteur.Concession;
            }

            // Runs after the apporteur copy, so an apporteur without a concession counts the same
            // as no apporteur. The throw only happens when the repository defines TEL_157, and it
            // uses that entry's code and label. Otherwise the conversion carries on with
            // Demande.Apporteur unset.
            if (tarifBOWrapper.TarifBO?.Apporteur?.Concession == null && ReferentielRepository.Erreurs.TEL_157 != null)
            {
                throw new Pribenia.Telefi.Common.Exceptions.ExceptionMetier(ReferentielRepository.Erreurs.TEL_157.Code, ReferentielRepository.Erreurs.TEL_157.Libelle);
            }

            TiersFournisseur tiersFournisseur = tarifBO.Fournisseur;
            if (tarifBO.Fournisseur != null)
            {
                // The explicit cast needs the fournisseur's Tiers to be a TiersCGA or null. Any
                // other runtime type throws InvalidCastException and ends the conversion.
                Demande.Fournisseur = (TiersCGA)tiersFournisseur.Tiers;
            }

            if (tarifBO.Repreneur != null)
            {
                Demande.Repreneur = tarifBO.Repreneur.Tiers;
            }

            Demande.IntermediaireVente = tarifBO.IntermediaireVente;

            Demande.Gestionnaire = tarifBO.Gestionnaire;

            // The market is resolved from the nature's market code only when both the bien and its
            // nature exist; otherwise it is set to null.
            Demande.Marche = tarifBO.Bien != null && tarifBO.Bien.Nature != null ? this.ReferentielRepository.Marches.Get(tarifBO.Bien.Nature.CodeMarche) : null;

            Demande.Statut = this.ReferentielRepository.Statuts.Get(tarifBO.Statut);

            Demande.Canal = this.ReferentielRepository.Canaux.Get(tarifBO.IdCanal);

            // LoadTarifLocal must run before the block below. It sets ProduitFinancier and
            // TypeEngagementReprise and, through PopulateEngagementDeRepriseLocal, fills the
            // buy-back data that the block completes.
            this.LoadTarifLocal(tarifBO);

            // The local engagement is linked to the wrapper's quotation answer and given the same
            // financial product and engagement type as the tarif.
            if (Demande.Tarif.EngagementDeReprise != null)
            {
                Demande.Tarif.EngagementDeReprise.ReponseCotation = tarifBOWrapper.ReponseCotation;
                Demande.Tarif.EngagementDeReprise.ProduitFinancier = Demande.Tarif.ProduitFinancier;
                Demande.Tarif.EngagementDeReprise.TypeEngagementReprise = Demande.Tarif.TypeEngagementReprise;
            }

            // LoadContractantLocal must come before LoadCoContractantLocal, which branches on
            // Demande.Contractant.TypeContractant. The tiers loaders write DateDebutSituationPro,
            // which the seniority steps below test. LoadBienLocal puts the bien prices on the
            // demande before the rates are computed.
            this.LoadContractantLocal(tarifBO);
            this.LoadCoContractantLocal(tarifBO);
            this.LoadCautionLocal(tarifBO);
            this.LoadBienLocal(tarifBO);
            this.LoadVendeurLocal(tarifBO);
            this.LoadVendeurFMLocal(tarifBO);
            this.LoadVendeurExterneLocal(tarifBO);

            LoadEvaluationLocal(tarifBO);

            // Seniority in years and months is computed only for a role whose tiers has a
            // professional start date. A role without one is passed over.
            if (Demande.Contractant.DateDebutSituationPro.HasValue)
            {
                AncienneteCalculateur.CalculAnneesMois(Demande, this.ReferentielRepository.RolesTiers.Contractant);
            }
            if (Demande.CoContractant.DateDebutSituationPro.HasValue)
            {
                AncienneteCalculateur.CalculAnneesMois(Demande, this.ReferentielRepository.RolesTiers.CoContractant);
            }
            if (Demande.Caution.DateDebutSituationPro.HasValue)
            {
                AncienneteCalculateur.CalculAnneesMois(Demande, this.ReferentielRepository.RolesTiers.Caution);
            }



            // The two out variables are shared by the calls below. Each
            // CalculTauxParRapportMontantPrixAchat call must assign both, so every rate pair
            // reflects only its own amounts.
            double? taux = null;
            double? tauxHT = null;

            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(Demande, Demande.Tarif.MontantApportTTC, Demande.Tarif.MontantApportHT, out taux, out tauxHT);
            Demande.Tarif.TauxApportTTC = taux;
            Demande.Tarif.TauxApportHT = tauxHT;

            // The guarantee deposit has a single amount, so only its TTC-based rate is computed
            // and tauxHT plays no part.
            taux = TauxCalculateur.CalculTauxParRapportMontantPrixAchatTTC(Demande, Demande.Tarif.MontantDepotDeGarantie);
            Demande.Tarif.TauxDepotDeGarantie = taux;

            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(Demande, Demande.Tarif.MontantPremierLoyerTTC, Demande.Tarif.MontantPremierLoyerHT, out taux, out tauxHT);
            Demande.Tarif.TauxPremierLoyerTTC = taux;
            Demande.Tarif.TauxPremierLoyerHT = tauxHT;

            TauxCalculateur.CalculTauxParRapportMontantPrixAchat(Demande, Demande.Tarif.MontantRepriseTTC, Demande.Tarif.MontantRepriseHT, out taux, out tauxHT);
            Demande.Tarif.TauxRepriseTTC = taux;
            Demande.Tarif.TauxRepriseHT = tauxHT;

            // PopulateMetaDonneesConversionTarifBO must run before the web test below, which reads
            // the CodePolitiquePrix it sets. SetTauxTauxSaisi comes after LoadTarifLocal because
            // that method clears the entered-rate fields first.
            this.PopulateMetaDonneesConversionTarifBO(tarifBO);

            SetTauxTauxSaisi(tarifBO);

            Demande.MetaDonneesNote.ListeNotes = tarifBO.ListeNotes;
            // The purchase-option rate is taken straight from the tarif's percentage, whereas the
            // rates above are computed from amounts.
            Demande.Tarif.TauxOptionAchatTTC = tarifBO.PourcentageOptionAchat;

            Demande.MetaDonneesMandat.ListeMandats = tarifBO.ListMandats;

            Demande.Tarif.OrigineApport = this.ReferentielRepository.OrigineApport.Get(tarifBO.OrigineApport);
            // The provenance must be resolved here, before the web and web-vendeur tests that
            // follow.
            Demande.Tarif.Provenance = this.ReferentielRepository.ProvenanceContainer.Get(tarifBO.CodeProvenance);

            Demande.IsAffaireEnCoursDeModif = tarifBO.IsAffaireEnCoursDeModif;

            // For a web or web-vendeur provenance, a non-empty price policy code from the tarif
            // becomes PolitiquePrixPossibleCode. Other provenances and empty codes leave that
            // property as it was.
            if (ReferentielRepository.ProvenanceContainer.EstWeb(Demande.Tarif.Provenance) || ReferentielRepository.ProvenanceContainer.EstWebVendeur(Demande.Tarif.Provenance))
            {
                if (Demande.MetaDonneesConversionTarif != null && !string.IsNullOrEmpty(Demande.MetaDonneesConversionTarif.CodePolitiquePrix))
                {
                    Demande.PolitiquePrixPossibleCode = Demande.MetaDonneesConversionTarif.CodePolitiquePrix;
                }
            }

            return Demande;
        }

        /// <summary>
        /// Builds the credit schedule from every palier of the financial schedule; a null palier
        /// array gives an empty list. Index counts from 0 in sorted order, and missing palier
        /// values become 0 through GetValueOrDefault. MontantSansPrestation uses
        /// ValeurMensuelHorsPrestation, where the leasing version uses the HT variant.
        /// </summary>
        private List<IPalier> GetPaliersCredit(Tarif tarifBO)
        {
            List<IPalier> listeDePaliers = new List<IPalier>();
            int iPalierOffset = 0;
            List<Palier> tempListePaliers = new List<Palier>(tarifBO.EcheancierFinancier.Paliers ?? new Palier[0]);
            // Paliers are ordered by NumeroOrdre, with a missing number sorted as 0. List.Sort is
            // not stable, so paliers with the same number, or with none, have no guaranteed
            // relative order.
            tempListePaliers.Sort((Palier l, Palier r) => l.NumeroOrdre.GetValueOrDefault(0).CompareTo(r.NumeroOrdre.GetValueOrDefault(0)));

            for (int iPalier = iPalierOffset; iPalier < tempListePaliers.Count; iPalier++)
            {
                Palier palierBO = tempListePaliers[iPalier];

                IPalier palierLocal = new PalierLocal();
                palierLocal.CrdFinal = palierBO.CrdFinal.GetValueOrDefault();
                palierLocal.CrdInitial = palierBO.CrdInitial.GetValueOrDefault();
                palierLocal.Duree = palierBO.NombreMois.GetValueOrDefault();
                palierLocal.Index = iPalier - iPalierOffset;
                palierLocal.Montant = palierBO.ValeurMensuelAvecPrestation.GetValueOrDefault();
                palierLocal.MontantSansPrestation = palierBO.ValeurMensuelHorsPrestation.GetValueOrDefault();
                palierLocal.Periodicite = palierBO.Periodicite.GetValueOrDefault();
                palierLocal.Taux = palierBO.TauxPeriode.GetValueOrDefault();

                listeDePaliers.Add(palierLocal);
            }


            return listeDePaliers;
        }

        /// <summary>
        /// Permet de recuperer les paliers d'un contrat de Leasing
        /// </summary>
        /// <param name="tarifBO"></param>
        /// <returns></returns>
        private List<IPalier> GetPaliersLoaLLD(Tarif tarifBO)
        {
            // Same mapping as GetPaliersCredit with two differences: the first sorted palier is
            // skipped, and MontantSansPrestation uses ValeurMensuelHorsPrestationHT. Example:
            // sorted paliers numbered 1, 2 and 3 give a list of two, built from 2 and 3 with Index
            // 0 and 1. A single palier gives an empty list.
            List<IPalier> listeDePaliers = new List<IPalier>();
            int iPalierOffset = 1;
            List<Palier> tempListePaliers = new List<Palier>(tarifBO.EcheancierFinancier.Paliers ?? new Palier[0]);

            tempListePaliers.Sort((Palier l, Palier r) => l.NumeroOrdre.GetValueOrDefault(0).CompareTo(r.NumeroOrdre.GetValueOrDefault(0)));

            // Pour les paliers en location,
            // on commence à partir du deuxième palier
            // pour construire notre liste de paliers LOCAL
            for (int iPalier = iPalierOffset; iPalier < tempListePaliers.Count; iPalier++)
            {
                Palier palierBO = tempListePaliers[iPalier];

                IPalier palierLocal = new PalierLocal();
                palierLocal.CrdFinal = palierBO.CrdFinal.GetValueOrDefault();
                palierLocal.CrdInitial = palierBO.CrdInitial.GetValueOrDefault();
                palierLocal.Duree = palierBO.NombreMois.GetValueOrDefault();
                palierLocal.Index = iPalier - iPalierOffset;
                palierLocal.Montant = palierBO.ValeurMensuelAvecPrestation.GetValueOrDefault();
                palierLocal.MontantSansPrestation = palierBO.ValeurMensuelHorsPrestationHT.GetValueOrDefault();
                palierLocal.Periodicite = palierBO.Periodicite.GetValueOrDefault();
                palierLocal.Taux = palierBO.TauxPeriode.GetValueOrDefault();

                listeDePaliers.Add(palierLocal);
            }

            return listeDePaliers;
        }

        /// <summary>
        /// Charge l'objet local BIEN depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadBienLocal(Tarif tarifBO)
        {
            // Without a bien the method returns at once, so none of the steps below run. That
            // includes the electronic-signature flag set at the very end of the method.
            if (tarifBO.Bien == null)
            {
                return;
            }

            Bien bienBO = tarifBO.Bien;
            string immatriculation = string.Empty;
            // The StopBaseCYSATIX parameter, false when absent, decides further down which
            // external base the bien and the model filter use.
            bool estSousToutesReservesCYSATIX = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(
                                                                                        ReferentielRepository.ParametreContainer.StopBaseCYSATIX, false);

            bool estSousToutesReservesArgusMaisPasCYSATIXSurBien =  ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);

            // A default DateTime, year 1, marks a missing delivery date. In that case the local
            // delivery date is left untouched.
            if (!bienBO.DateLivraison.Equals(new DateTime()))
            {
                Demande.Bien.DateLivraison = bienBO.DateLivraison;
            }

            Demande.Bien.DateMiseEnCirculation = bienBO.DateMiseEnCirculation;
            Demande.Bien.EtatVehicule = ReferentielRepository.EtatsVehicule.Get(bienBO.CodeEtatBien);

            // Engine, energy, mileage, power, CO2, eco-tax and plate data are copied only for a
            // motorised vehicle; other biens skip this block.
            if (bienBO is BienVehiculeMotorise)
            {
                Demande.Bien.Cylindree = ((BienVehiculeMotorise)bienBO).Cylindree;

                if (((BienVehiculeMotorise)bienBO).Energie != null)
                {
                    Demande.Bien.Energie = ReferentielRepository.Energies.Get(((BienVehiculeMotorise)bienBO).Energie.Code);
                }

                Demande.Bien.KilometrageCompteur = ((BienVehiculeMotorise)bienBO).KilometrageCompteur;
                Demande.Bien.PuissanceFiscale = ((BienVehiculeMotorise)bienBO).PuissanceFiscale;
                // CO2 is truncated to an int and a missing value becomes 0. Example: 127.8 gives
                // 127.
                Demande.Bien.TauxCO2 = ((BienVehiculeMotorise)bienBO).TxCO2.HasValue ? (int)((BienVehiculeMotorise)bienBO).TxCO2.Value : 0;
                // The eco-tax is stored as a positive amount, and its sign becomes the bonus flag.
                // Example: -1000 gives MontantEcotaxe 1000 and EstEcotaxeBonus true, while 500
                // gives 500 and false.
                Demande.Bien.MontantEcotaxe = Math.Abs(bienBO.MontantEcoTaxe);
                Demande.Bien.MontantSuperMalus = bienBO.MontantSuperMalus;
                Demande.Bien.EstEcotaxeBonus = bienBO.MontantEcoTaxe < 0;
                immatriculation = bienBO.NumeroImmat;
                if(!string.IsNullOrEmpty( bienBO.NumeroImmat))
                {
                    string tempRegexNewImmat = "^[A-Z]{2}-[0-9]{3}-[A-Z]{2}$";  //AA-999-AA
                    string tempRegexProdNewImmat = "^[A-Z]{2}[0-9]{3}[A-Z]{2}$";  //AA999AA
                    // Only a compact uppercase plate of two letters, three digits and two letters
                    // is rewritten. Already dashed plates, other formats and lowercase input keep
                    // their text, because the two test patterns are case-sensitive. Example:
                    // AB123CD fails the first test and passes the second, and the named groups
                    // give AB, 123 and CD, so the result is AB-123-CD.
                    if ( !Regex.IsMatch(bienBO.NumeroImmat, tempRegexNewImmat) && Regex.IsMatch(bienBO.NumeroImmat, tempRegexProdNewImmat))
                    {
                        var regexResult = regexNewImmat.Match(bienBO.NumeroImmat);
                        immatriculation = string.Format("{0}-{1}-{2}", regexResult.Groups["firstPart"].Value, regexResult.Groups["middlePart"].Value, regexResult.Groups["lastPart"].Value);
                    }
                }
                // Only motorised vehicles get a plate here. For other biens the local variable
                // stays empty, which also keeps the SIV lookup further down from running.
                Demande.Bien.Immatriculation = immatriculation;
            }

            // Options and accessories are copied into new lists, and the configuration flag below
            // depends on them.
            Demande.Bien.Options = bienBO.ListOption.ToList();
            Demande.Bien.Accessoires = bienBO.ListAccessoire.ToList();
            Demande.MetaDonneesConfigurationBien.TauxRemise = bienBO.TauxRemise;
            // The bien counts as configured when a discount rate exists or at least one option or
            // accessory is present. Example: no rate, no options and one accessory gives true. A
            // model code of -1 or a failed model lookup can set it back to false further down.
            Demande.MetaDonneesConfigurationBien.EstConfigure = (bienBO.TauxRemise.HasValue || ( Demande.Bien.Options != null && Demande.Bien.Options.Count > 0) || (Demande.Bien.Accessoires != null && Demande.Bien.Accessoires.Count > 0));


            // A new vehicle has an age of 0 whatever its registration date.
            if (ReferentielRepository.EtatsVehicule.EstNeuf(Demande.Bien.EtatVehicule))
            {
                Demande.Bien.AgeBien = 0;
            }
            else
            {
                // Par défaut on prends la DateMiseEnCirculation de la veille
                DateTime dateComparaison = ApplicationDateTime.Today;
                DateTime dateDebut = dateComparaison.AddDays(-1);
                // A vehicle that is not new and has no registration date is given yesterday as its
                // date; the age is counted in months, as CalculAgeBien does. CastOrDefault falls back to 1.
                Demande.Bien.AgeBien = Demande.Bien.DateMiseEnCirculation.GetValueOrDefault(dateDebut).DifferenceFrom(dateComparaison, Pribenia.Telefi.Client.Infrastructure.DateTimeTools.DateInterval.Month).CastOrDefault(1);
            }

            // A bien coded on the Argus base switches the model filter to Argus, dated with the
            // registration date or now. The external-base choice further down can still replace
            // this filter base.
            if(ReferentielRepository.BaseModeleContainer.EstArgus(bienBO.CodeBaseExterne))
            {
                Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
                Demande.FiltreRechercheModele.DateImmatriculation = bienBO.DateMiseEnCirculation.HasValue ? bienBO.DateMiseEnCirculation : ApplicationDateTime.Now;
            }

            Demande.Bien.GarantieConstructeur = bienBO.GarantieConstructeur;
            Demande.Bien.Immatriculable = bienBO.Immatriculable;

            // The filter is built step by step. The marque goes in first, and the gamme lookup
            // then uses the filter with that marque and the registration date, so the order of
            // these blocks matters.
            if (bienBO.Marque != null)
            {
                Demande.Bien.Marque = ReferentielRepository.Marques.Get(bienBO.Marque.Code);
                Demande.FiltreRechercheModele.Marque =  Demande.Bien.Marque;
            }
            if (bienBO.Gamme != null)
            {
                if (bienBO.DateMiseEnCirculation.HasValue)
                {
                    Demande.FiltreRechercheModele.DateImmatriculation = bienBO.DateMiseEnCirculation.Value;
                }
                Demande.Bien.Gamme = ReferentielRepository.Gammes.Get(Demande.FiltreRechercheModele,bienBO.Gamme.Code);
                Demande.FiltreRechercheModele.Gamme = Demande.Bien.Gamme;
            }
            // Immediate delivery is read from the tarif, not from the bien.
            Demande.Bien.LivraisonImmediate = tarifBO.LivraisonImmediate;

            // Every non-taxed fee adds its amount to FraisNonTaxes, starting from the current
            // value with null counting as 0. Example: CARTEGRISE 300, CARBURANT 50 and an unknown
            // code worth 20 add 370.
            if (tarifBO.ListFraisNonTaxes != null)
            {
                foreach (FraisNonTaxes fraisNonTaxes in tarifBO.ListFraisNonTaxes)
                {
                    // Only the three known codes also get their own field. A repeated code keeps
                    // the last amount in its field, while every amount still counts in the total.
                    switch (fraisNonTaxes.CodeFrais)
                    {
                        case "CARTEGRISE":
                            Demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarteGrise = fraisNonTaxes.MontantFrais;
                            break;
                        case "CARBURANT":
                            Demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesCarburant = fraisNonTaxes.MontantFrais;
                            break;
                        case "AUTRE":
                            Demande.MetaDonneesConfigurationBien.MontantFraisNonTaxesAutres = fraisNonTaxes.MontantFrais;
                            break;
                        default:
                            break;
                    }
                    Demande.Bien.FraisNonTaxes = Demande.Bien.FraisNonTaxes.GetValueOrDefault() + fraisNonTaxes.MontantFrais;
                }
            }


            // Segments are copied from the bien as stored. A model detail found below can fill
            // them in when the bien had none.
            Demande.Bien.CodeSegment = bienBO.CodeSegment;
            Demande.Bien.CodeSegmentClasse1Mirerex = bienBO.CodeSegmentClasse1Mirerex;
            Demande.Bien.CodeSegmentClasse1Prs = bienBO.CodeSegmentClasse1Prs;
            Demande.Bien.Segment = bienBO.Segment;
            Demande.Bien.SegmentEurope = bienBO.SegmentEurope;
            Demande.Bien.SegmentReferentiel = bienBO.SegmentReferentiel;

            if (bienBO.Modele != null)
            {
                // The filter's month range is set to 12 before the model lookup. A later model
                // detail fetch for a configured bien reuses this same filter.
                Demande.FiltreRechercheModele.PlageEnMois = 12;
                Demande.Bien.Modele = ReferentielRepository.Modeles.Get(Demande.FiltreRechercheModele, bienBO.Modele.Code);

                IModele modeleDetail = null;
                var critereInfoModeleBien = new InformationModeleBienCritere();
                // For an Argus model, the full detail is fetched with the bien's own registration
                // date and state. Options and equipment are loaded only when the bien is
                // configured. TryGetDetail may leave the detail null, and the filter base moves to
                // Argus either way.
                if (Demande.Bien.Modele != null && Demande.Bien.Modele.EstModeleArgus)
                {
                    critereInfoModeleBien.CodeModele = Demande.Bien.Modele.Code.ToSafeString();
                    critereInfoModeleBien.DateImmatriculation = Demande.Bien.DateMiseEnCirculation;
                    critereInfoModeleBien.Classification = EFiltreClassificationModele.MarqueModeleGammeTarificationGenerationEnergie;
                    critereInfoModeleBien.PlageEnMois = 12;
                    critereInfoModeleBien.ChargerOptionEtEquipement = Demande.MetaDonneesConfigurationBien.EstConfigure;
                    critereInfoModeleBien.DateEcoTaxe = ApplicationDateTime.Today;
                    critereInfoModeleBien.IsVehiculeNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(Demande.Bien.EtatVehicule);

                    ReferentielRepository.Modeles.TryGetDetail(critereRecherche: critereInfoModeleBien, modele: out modeleDetail);
                    Demande.Bien.ModeleComplet = modeleDetail;
                    Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
                }
                else if (!string.IsNullOrEmpty(bienBO.CleArgus) && bienBO.Gamme == null) 
                {
                    // Cas affaire argus pure avec modele recu par l'apporteur
                    Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;

                    // Here the model is looked up by the bien's Argus key and dated with the
                    // registration date or now. The detail found, or null, replaces both Modele
                    // and ModeleComplet.
                    critereInfoModeleBien.CodeModele = bienBO.CleArgus;
                    critereInfoModeleBien.DateImmatriculation = bienBO.DateMiseEnCirculation ?? ApplicationDateTime.Now;
                    critereInfoModeleBien.ChargerOptionEtEquipement = Demande.MetaDonneesConfigurationBien.EstConfigure;
                    critereInfoModeleBien.PlageEnMois = 12;
                    ReferentielRepository.Modeles.TryGetDetail(critereInfoModeleBien, modele: out modeleDetail);
                    Demande.Bien.ModeleComplet = modeleDetail;
                    Demande.Bien.Modele = modeleDetail;
                }

                // Only a detail found by one of the two lookups above fills the identification
                // mode, the gamme and the segment data; otherwise they keep the bien's values.
                if (modeleDetail != null)
                {
                    Demande.MetaDonneesConfigurationBien.IdentificationBien = ReferentielRepository.IdentificationsBien.BienIdentifier;
                    if (!string.IsNullOrEmpty(modeleDetail.GammeCode))
                    {
                        if (bienBO.DateMiseEnCirculation.HasValue)
                        {
                            Demande.FiltreRechercheModele.DateImmatriculation = bienBO.DateMiseEnCirculation.Value;
                        }
                        Demande.Bien.Gamme = ReferentielRepository.Gammes.Get(Demande.FiltreRechercheModele, modeleDetail.GammeCode);
                        Demande.FiltreRechercheModele.Gamme = Demande.Bien.Gamme;
                    }
                    // The segment comes from the detail's generation. A missing generation passes
                    // a null code to the lookup.
                    ISegment segment = this.ReferentielRepository.Segments.Get(modeleDetail.Generation?.SegmentCode);
                    if (segment != null)
                    {
                        Demande.Bien.CodeSegmentClasse1Prs = segment.CodeSegmentClasse1Prs;
                    }

                    // The generation's segment data is used only when the bien had no segment of
                    // its own. The code from the segment referential fills CodeSegment only when
                    // the generation gave none.
                    if (string.IsNullOrEmpty(bienBO.Segment) && modeleDetail.Generation != null && !string.IsNullOrEmpty(modeleDetail.Generation.Segment))
                    {
                        Demande.Bien.Segment = modeleDetail.Generation.Segment;
                        Demande.Bien.SegmentEurope = modeleDetail.Generation.SegmentEurope;
                        Demande.Bien.SegmentReferentiel = modeleDetail.Generation.SegmentEurope;
                        Demande.Bien.CodeSegment = modeleDetail.Generation.SegmentCode;
                        if (segment != null)
                        {
                            Demande.Bien.CodeSegmentClasse1Mirerex = segment.CodeSegmentClasse1Mirerex;
                            if (string.IsNullOrEmpty(Demande.Bien.CodeSegment))
                            {
                                Demande.Bien.CodeSegment = segment.CodeSegment;
                            }
                        }
                
                    }
                }
            }

            Demande.Bien.LibelleComplementaireMarqueModele = bienBO.LibelleComplementaireMarqueModele;
            Demande.Bien.MontantAccessoireTTC = bienBO.MontantAccessoires;
            // The accessory HT amount is derived from the TTC amount with the bien's VAT, not read
            // from the tarif.
            Demande.Bien.MontantAccessoireHT = TaxeCalculateur.GetMontantHTWithTvaBien(Demande.Bien.MontantAccessoireTTC);

            // The TTC options amount is rounded to 2 decimals, and the HT amount is computed from
            // that rounded value and rounded again; null stays null on both. Example: 1234.567
            // gives a TTC amount of 1234.57.
            Demande.Bien.MontantOptionsTTC = bienBO.MontantOptions.HasValue ? Math.Round(bienBO.MontantOptions.Value, 2) : bienBO.MontantOptions;
            Demande.Bien.MontantOptionsHT = TaxeCalculateur.GetMontantHTWithTvaBien(Demande.Bien.MontantOptionsTTC).HasValue ? Math.Round(TaxeCalculateur.GetMontantHTWithTvaBien(Demande.Bien.MontantOptionsTTC).Value, 2) : TaxeCalculateur.GetMontantHTWithTvaBien(Demande.Bien.MontantOptionsTTC);
            // Purchase prices are copied as stored, with no HT/TTC derivation between them.
            Demande.Bien.MontantPrixAchatHT = bienBO.PrixAchatHT;
            Demande.Bien.MontantPrixAchatTTC = bienBO.PrixAchatTTC;
            if (bienBO.Nature != null)
            {
                Demande.Bien.Nature = ReferentielRepository.NatureBiens.Get(bienBO.Nature.Code);
            }
            Demande.Bien.NumeroDeSerie = bienBO.NumeroSerie;
            Demande.Bien.Ptac = bienBO.Ptac;
            Demande.Bien.TypeUsage = ReferentielRepository.TypesUsage.Get(bienBO.CodeUsageBien);
            Demande.Bien.ValeurArgus = bienBO.MontantArgus;
            Demande.Bien.CleArgus = bienBO.CleArgus;
            Demande.Bien.UrlPhoto = bienBO.UrlPhoto;

            // For a tarif at or past the transfer-to-agency status, the reference date is the
            // transfer date's day part, or today when there is none. Any other status uses today.
            if (ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(tarifBO.Statut))
            {
                Demande.Bien.DateReferenceLivraison = (tarifBO.DateTransfertAgence.GetValueOrDefault(ApplicationDateTime.Today)).Date;
            }
            else
            {
                Demande.Bien.DateReferenceLivraison = ApplicationDateTime.Today;
            }

            Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC = bienBO.PrixPublicTTC;
            // Si le prix public est nul on prend le prix donné par le modele car le prix public peux être nul.
            if (Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC == null && Demande.Bien.Modele != null)
            {
                Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC = Demande.Bien.Modele.MontantPrixPublic;
            }
            // The HT public price is derived after the model fallback above, so it follows
            // whichever TTC price was kept.
            Demande.MetaDonneesConfigurationBien.MontantPrixPublicHT = TaxeCalculateur.GetMontantHTWithTvaBien(Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC);

            // For a configured bien the model is fetched again with full detail. A model code of
            // -1 skips the fetch. Either that code or a null model afterwards turns the
            // configuration flag off.
            if (Demande.MetaDonneesConfigurationBien.EstConfigure &&
                bienBO.Modele != null)
            {
                if (bienBO.Modele.Code != -1)
                {
                    // If GetDetail throws, the assignment does not happen and Demande.Bien.Modele
                    // keeps its earlier value. The error is logged and TEL_129 is added as a
                    // validation error.
                    try { Demande.Bien.Modele = ReferentielRepository.Modeles.GetDetail(Demande.FiltreRechercheModele, bienBO.Modele.Code); }
                    catch (Exception ex) { Logger.ErrorFormat("Impossible de récuperer le modèle : {0}, {1} , détail de l'erreur : {2}", bienBO.Modele.Code, ex.StackTrace, ex.Message);
                        Demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.TEL_129);
                    }
                }

                if (Demande.Bien.Modele == null || bienBO.Modele.Code == -1)
                {
                    Demande.MetaDonneesConfigurationBien.EstConfigure = false;
                }
            }

            // Each discounted amount is GetValeur applied to the amount and to 100 minus the
            // discount rate; a missing rate counts as 0.
            Demande.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC = TauxCalculateur.GetValeur(Demande.Bien.MontantOptionsTTC, (100 - Demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
            Demande.MetaDonneesConfigurationBien.MontantOptionsRemiseHT = TauxCalculateur.GetValeur(Demande.Bien.MontantOptionsHT, (100 - Demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
            Demande.MetaDonneesConfigurationBien.MontantPrixRemiseHT = TauxCalculateur.GetValeur(Demande.MetaDonneesConfigurationBien.MontantPrixPublicHT, (100 - Demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
            Demande.MetaDonneesConfigurationBien.MontantPrixRemiseTTC = TauxCalculateur.GetValeur(Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC, (100 - Demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault()));
            // The discount is the public price plus options, minus their discounted values, with
            // null counted as 0. Example: if GetValeur yields 18000 and 900 for a public price of
            // 20000 and options of 1000, the TTC discount is 21000 - 18900 = 2100.
            Demande.MetaDonneesConfigurationBien.MontantRemiseTTC = Demande.MetaDonneesConfigurationBien.MontantPrixPublicTTC.GetValueOrDefault() + Demande.Bien.MontantOptionsTTC.GetValueOrDefault() - (Demande.MetaDonneesConfigurationBien.MontantPrixRemiseTTC.GetValueOrDefault() + Demande.MetaDonneesConfigurationBien.MontantOptionsRemiseTTC.GetValueOrDefault());
            Demande.MetaDonneesConfigurationBien.MontantRemiseHT = Demande.MetaDonneesConfigurationBien.MontantPrixPublicHT.GetValueOrDefault() + Demande.Bien.MontantOptionsHT.GetValueOrDefault() - (Demande.MetaDonneesConfigurationBien.MontantPrixRemiseHT.GetValueOrDefault() + Demande.MetaDonneesConfigurationBien.MontantOptionsRemiseHT.GetValueOrDefault());

            Demande.Bien.CouleurExterieure = bienBO.CouleurExterieure;
            Demande.Bien.CouleurInterieure = bienBO.CouleurInterieure;
            Demande.Bien.ReferenceVehicule = bienBO.CodeReferenceExterne;


            // The && binds more tightly than the ||, so any vehicle with an Argus key is put on
            // the Argus base, whatever the value of the StopBaseCYSATIX parameter.
            if (estSousToutesReservesCYSATIX && bienBO.CodeBaseExterne == ReferentielRepository.BaseModeleContainer.BaseModeleArgus.Code
                                         || !string.IsNullOrEmpty(bienBO.CleArgus))
            {
                // Every branch below overwrites the filter base set earlier in this method. The
                // choice made here is the one the demande keeps unless the SIV lookup below
                // succeeds.
                Demande.Bien.BaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
                Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
            }
            else if (estSousToutesReservesCYSATIX && bienBO.CodeBaseExterne == ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX.Code)
            {
                // With the parameter on, no Argus key and a CYSATIX-coded bien, the bien keeps the
                // CYSATIX base while model searches go to Argus.
                Demande.Bien.BaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX;
                Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
            }
            else if(estSousToutesReservesCYSATIX && (bienBO.CodeBaseExterne == null))
            {
                // With the parameter on and no base code at all, both the bien and the filter use
                // Argus.
                Demande.Bien.BaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
                Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
            }
            else
            {
                // In every other case, including any bien without an Argus key while the parameter
                // is off, both use CYSATIX. This replaces any Argus filter base set above.
                Demande.Bien.BaseExterne = ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX;
                Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleCYSATIX;
            }

            // The plate lookup runs only for a tarif in the web-in-progress status with a plate
            // from the motorised branch and no Argus key.
            if (tarifBO != null && ReferentielRepository.Statuts.EstEnCoursWeb(tarifBO.Statut) &&
                !string.IsNullOrEmpty(immatriculation) && string.IsNullOrEmpty(bienBO.CleArgus))
            {
                var critere = new BienRechercheCritere
                {
                    DateImmatriculation = bienBO.DateMiseEnCirculation,
                    Immatriculation = immatriculation
                };

                try
                {
                    // Results are applied only when the SIV answer lists at least one associated
                    // model. An empty answer changes nothing.
                    IModelesSIV modelesSIV = ReferentielRepository.ModelesSIV.GetSivModele(critere);
                    if (modelesSIV != null && modelesSIV.ModelesAssocies != null && modelesSIV.ModelesAssocies.Any())
                    {
                        Demande.ImmatriculationRecherche = immatriculation;
                        Demande.FiltreRechercheModele.DoitChargerModelesSIV = true;
                        Demande.ModelesSiv = modelesSIV;
                        Demande.DoitChargerModeleSiv = true;
                        Demande.FiltreRechercheModele.BaseModele = this.ReferentielRepository.BaseModeleContainer.BaseModeleArgus;
                        Demande.FiltreRechercheModele.DateImmatriculation = modelesSIV.DateImmatriculation.HasValue ? modelesSIV.DateImmatriculation : ApplicationDateTime.Now;
                        // Marque, nature and gamme come from the first associated model, in that
                        // order. Each one goes into the filter before the next lookup, so the
                        // gamme search sees the new marque and date.
                        Demande.Bien.Marque = ReferentielRepository.Marques.Get(modelesSIV.ModelesAssocies.FirstOrDefault().MarqueCode);
                        Demande.FiltreRechercheModele.Marque = Demande.Bien.Marque;
                        Demande.Bien.Nature = ReferentielRepository.NatureBiens.Get(modelesSIV.ModelesAssocies.FirstOrDefault().NatureCode);
                        Demande.FiltreRechercheModele.NatureBien = Demande.Bien.Nature;
                        Demande.Bien.Gamme = ReferentielRepository.Gammes.Get(Demande.FiltreRechercheModele, modelesSIV.ModelesAssocies.FirstOrDefault().GammeCode);
                        Demande.FiltreRechercheModele.Gamme = Demande.Bien.Gamme;
                        // The registration date is replaced by the SIV one, even when the SIV
                        // answer has none.
                        Demande.Bien.DateMiseEnCirculation = modelesSIV.DateImmatriculation;

                        // The warning carries the number of associated models, so the user sees
                        // how many candidates the plate matched.
                        Demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_127,
                                                                       modelesSIV.ModelesAssocies.Count);

                        Demande.MetaDonneesConfigurationBien.IdentificationBien = ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque;
                    }
                }
                catch (Exception ex)
                {
                    // A failing SIV call only adds the TEL_128 warning, dated with the criterion's
                    // date or now, and logs at info level. Assignments made inside the try before
                    // the failure stay on the demande.
                    Demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.TEL_128, critere.DateImmatriculation.HasValue ? critere.DateImmatriculation : ApplicationDateTime.Now);
                    Logger.Info(string.Format("Erreur lors de l'appel du service SIV pendant le rechargement de l'affaire : {0}, détail de l'erreur : {1}", tarifBO.IdTarification, ex.Message));
                }
               
            }

            //Si on n'a pas un modèle référentiel mais un modèle saisi -> on copie les infos vers la partie résultat
            //On ne fait ça que si on n'a pas appeler le SIV pour chercher des modèles en fonction de l'immatriculation
            if (!Demande.Bien.AModeleReferentiel || ReferentielRepository.Modeles.EstModeleNonTrouver(Demande.Bien.Marque, Demande.Bien.Gamme, Demande.Bien.Modele))
            {
                // ModeleSaisi keeps the model label exactly as the tarif holds it, and
                // EstModeleSaisi marks it as typed rather than referenced.
                if (!Demande.DoitChargerModeleSiv && bienBO.Modele != null)
                {
                    Demande.Bien.ModeleSaisi = bienBO.Modele.Libelle;
                    Demande.Bien.EstModeleSaisi = true;
                }
            }

            Demande.Bien.TvaApplicable = bienBO.TvaApplicable;
            // Either a finished signature or a signed electronic offer marks the affaire as
            // electronically signed.
            Demande.IsSignatureElectroniqueTerminee = tarifBO.IsSignatureElectroniqueTerminee || tarifBO.IsOffreElectroniqueSignee;
        }

        /// <summary>
        /// Charge l'objet local CAUTION depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadCautionLocal(Tarif tarifBO)
        {
            // Without a caution nothing is written, and the demande's caution keeps the state the
            // DemandeLocal gave it.
            if (tarifBO.Caution == null)
            {
                return;
            }

            TiersTarification caution = tarifBO.Caution;
            ITiers tiersLocal = Demande.Caution;
            // tiersLocal is the demande's own caution object, so the populate calls fill it in
            // place. A caution that is neither a particulier nor a PPNS matches neither test and
            // gets only its Id.
            tiersLocal.Id = caution.Tiers.CodeTiers;

            if (ReferentielRepository.TypesTiers.EstParticulier(caution.Tiers.CodeTypeTiers))
            {
                this.PopulateTiersParticulierLocal((TiersParticulier)caution.Tiers, ref tiersLocal);
            }
            if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(caution.Tiers.CodeTypeTiers))
            {
                this.PopulateTiersPPNSLocal((TiersPPNS)caution.Tiers, ref tiersLocal);
            }
            // A caution present in the tarif is always marked active.
            Demande.Caution.EstActive = true;

            if (caution.TypeRelationTiers != null)
            {
                Demande.Caution.TypeRelationTiers = ReferentielRepository.TypesRelationTiers.Get(caution.TypeRelationTiers.Code);
                // EstDirigeant follows from the relation type. Without a relation type both fields
                // keep their earlier values.
                Demande.Caution.EstDirigeant = ReferentielRepository.TypesRelationTiers.EstDirigeant(Demande.Caution.TypeRelationTiers);
            }

            // EstActive was just set to true, so for a caution either a conjoint or a concubin
            // relation counts as a couple. Without a relation type the flag is false.
            bool estEnCouple = Demande.Caution.TypeRelationTiers != null &&
                (ReferentielRepository.TypesRelationTiers.EstConcubin(Demande.Caution.TypeRelationTiers)
                 || (ReferentielRepository.TypesRelationTiers.EstConjoint(Demande.Caution.TypeRelationTiers) && Demande.Caution.EstActive));
            Demande.Caution.EstEnCoupleAvecContractant = estEnCouple;
        }

        /// <summary>
        /// Charge l'objet local CO-CONTRACTANT depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadCoContractantLocal(Tarif tarifBO)
        {
            // tiersLocal is the demande's co-contractant object, so the populate calls below write
            // straight into Demande.CoContractant.
            ITiers tiersLocal = Demande.CoContractant;

            // The branch depends on the contractant type that LoadContractantLocal, called just
            // before, set from the tarif.
            if (ReferentielRepository.TypesContractant.EstEntreprise(Demande.Contractant.TypeContractant))
            {
                // CoContractant géré avec le dirigeant dans le cas d'une entreprise
                TiersParticulier tiersParticulierBO = null;
                if (tarifBO.PersonnePhysiqueAssuree != null)
                {
                    // The insured person's tiers must be a TiersParticulier, since the cast throws
                    // otherwise. Loading it makes the co-contractant active.
                    tiersParticulierBO = (TiersParticulier)tarifBO.PersonnePhysiqueAssuree.Tiers;
                    Demande.CoContractant.EstActive = true;
                }
                // Si le dirigeant est également l'assuré (PPA), il prend la priorité
                // Sinon, on prend celui de l'entreprise
                else
                {
                    // Without an insured person, the entreprise's dirigeant is loaded as the
                    // co-contractant but stays inactive. If there is no dirigeant either, only
                    // EstActive is written.
                    if (tarifBO.Contractant != null && (TiersEntreprise)tarifBO.Contractant.Tiers != null 
                        && ((TiersEntreprise)tarifBO.Contractant.Tiers).Dirigeant != null)
                    {
                        tiersParticulierBO = ((TiersEntreprise)tarifBO.Contractant.Tiers).Dirigeant;
                    }
                    Demande.CoContractant.EstActive = false;
                }

                // Whichever person was chosen is loaded as a particulier and tagged with the
                // DIRIGEANT relation and the dirigeant flag.
                if (tiersParticulierBO != null)
                {
                    tiersLocal.Id = tiersParticulierBO.CodeTiers;
                    this.PopulateTiersParticulierLocal(tiersParticulierBO, ref tiersLocal);
                    Demande.CoContractant.TypeRelationTiers = ReferentielRepository.TypesRelationTiers.DIRIGEANT;
                    Demande.CoContractant.EstDirigeant = true;
                }
            }
            else
            {
                TiersTarification tiersTarification = null;

                if (tarifBO.CoContractant != null)
                {
                    tiersTarification = tarifBO.CoContractant;
                }

                // Without a co-contractant the method returns before the couple flag at the end is
                // computed. EstEnCoupleAvecContractant then keeps its earlier value.
                if (tiersTarification == null)
                {
                    return;
                }

                tiersLocal.Id = tiersTarification.Tiers.CodeTiers;

                if (ReferentielRepository.TypesTiers.EstParticulier(tiersTarification.Tiers.CodeTypeTiers))
                {
                    this.PopulateTiersParticulierLocal((TiersParticulier)tiersTarification.Tiers, ref tiersLocal);
                }
                if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tiersTarification.Tiers.CodeTypeTiers))
                {
                    this.PopulateTiersPPNSLocal((TiersPPNS)tiersTarification.Tiers, ref tiersLocal);
                }

                // Unlike the entreprise branch, a co-contractant from the tarif is always active.
                Demande.CoContractant.EstActive = true;

                if (tiersTarification.TypeRelationTiers != null)
                {
                    Demande.CoContractant.TypeRelationTiers = ReferentielRepository.TypesRelationTiers.Get(tiersTarification.TypeRelationTiers.Code);
                }
            }

            // A concubin relation counts as a couple whatever the activity, while a conjoint
            // relation counts only for an active co-contractant. Example: a conjoint loaded with
            // EstActive false gives false.
            bool estEnCouple = Demande.CoContractant.TypeRelationTiers != null &&
                (ReferentielRepository.TypesRelationTiers.EstConcubin(Demande.CoContractant.TypeRelationTiers) 
                 || (ReferentielRepository.TypesRelationTiers.EstConjoint(Demande.CoContractant.TypeRelationTiers) && Demande.CoContractant.EstActive));
            Demande.CoContractant.EstEnCoupleAvecContractant = estEnCouple;
        }

        /// <summary>
        /// Charge l'objet local CONTRACTANT depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadContractantLocal(Tarif tarifBO)
        {
            // Without a contractant nothing is written, and the later co-contractant branch then
            // reads the contractant type the DemandeLocal already held.
            if (tarifBO.Contractant == null)
            {
                return;
            }

            TiersTarification contractant = tarifBO.Contractant;
            ITiers tiersLocal = Demande.Contractant;
            tiersLocal.Id = contractant.Tiers.CodeTiers;

            // The three type tests are independent ifs. A type code that matches none of them
            // leaves only the Id set on the contractant.
            if (ReferentielRepository.TypesTiers.EstParticulier(contractant.Tiers.CodeTypeTiers))
            {
                this.PopulateTiersParticulierLocal((TiersParticulier)contractant.Tiers, ref tiersLocal);
            }
            if (ReferentielRepository.TypesTiers.EstEntreprise(contractant.Tiers.CodeTypeTiers))
            {
                this.PopulateTiersEntrepriseLocal(contractant, ref tiersLocal);
            }
            if (ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(contractant.Tiers.CodeTypeTiers))
            {
                this.PopulateTiersPPNSLocal((TiersPPNS)contractant.Tiers, ref tiersLocal);
            }

        }

        private void LoadEvaluationLocal(Tarif tarifBo)
        {
            Demande.Tarif.ListeEvaluation = new List<IEvaluationTarif>();
            // Each evaluation is copied as it is, and the list is always rebuilt. A tarif built by
            // the client (a comparison slot) carries no evaluations.
            foreach (var evaluation in tarifBo.Evaluations ?? new List<Evaluation>())
            {
                // Only opinion, budget, date, confidence index and correlation id are carried
                // over, in the order the tarif lists them.
                Demande.Tarif.ListeEvaluation.Add(new EvaluationTarif
                {
                    Avis = evaluation.Avis,
                    Budget = evaluation.Budget,
                    DateEvaluation = evaluation.DateEvaluation,
                    Indice_De_Confiance = evaluation.Indice_De_Confiance,
                    CorrelationEvaluationId = evaluation.CorrelationEvaluationId
                });
            }
        }

        /// <summary>
        /// Copies the financial part of the tarif onto Demande.Tarif and the demande header.
        /// ProduitFinancement, its TypeFinancement and TarificationAlertesManipulateur, with its
        /// nested alert and date objects, are dereferenced without checks, so the tarif must carry
        /// them.
        /// </summary>
        private void LoadTarifLocal(Tarif tarifBO)
        {
            Demande.EstContractantPartage = tarifBO.IsContractantPartage;
            Demande.MetaDonneesConversionTarif.CategorieAffaireCode = tarifBO.CodeCategorieAffaire;
            Demande.Tarif.CommentairesVendeur = tarifBO.Commentaire;
            Demande.Tarif.CommentairesAgence = tarifBO.CommentaireDecision;

            // The payer role follows a fixed priority: a paying co-contractant, then a paying
            // caution, otherwise the contractant. Example: when both the co-contractant and the
            // caution are flagged as payer, the co-contractant wins.
            if (tarifBO.CoContractant != null && tarifBO.CoContractant.IsPayeur)
            {
                Demande.Tarif.TiersPayeur = this.ReferentielRepository.RolesTiers.CoContractant;
            }
            else if (tarifBO.Caution != null && tarifBO.Caution.IsPayeur)
            {
                Demande.Tarif.TiersPayeur = this.ReferentielRepository.RolesTiers.Caution;
            }
            else
            {
                Demande.Tarif.TiersPayeur = this.ReferentielRepository.RolesTiers.Contractant;
            }


            LoggerMetier.Logger.Debug(m => m("Le Payeur de l'affaire est le {0}", Demande.Tarif.TiersPayeur));
            // A null role object falls back to the contractant role before AutreTiersPayeur is
            // derived from it.
            if (Demande.Tarif.TiersPayeur == null)
            {
                Demande.Tarif.TiersPayeur = this.ReferentielRepository.RolesTiers.Contractant;
            }

            // AutreTiersPayeur is true whenever the payer role is anything other than the
            // contractant.
            Demande.Tarif.AutreTiersPayeur = !this.ReferentielRepository.RolesTiers.EstContractant(Demande.Tarif.TiersPayeur);
            Demande.Tarif.CodeProvenance = tarifBO.CodeProvenance;
            Demande.Tarif.DateCreation = tarifBO.DateCreation;
            Demande.Tarif.DateTransfert = tarifBO.DateTransfertAgence;
            Demande.Devise = ReferentielRepository.Devises.Get(tarifBO.CodeDevise);
            Demande.EstUnDossierScrivener = tarifBO.IsScrivener;
            Demande.Tarif.DateSignature = tarifBO.DateSignature;
            Demande.Tarif.Duree = tarifBO.Duree;
            // The apport HT is derived from the TTC apport with the bien's VAT rather than read
            // from the tarif. GetDemandeLocal later turns both into apport rates.
            Demande.Tarif.MontantApportHT = TaxeCalculateur.GetMontantHTWithTvaBien(tarifBO.Apport);
            Demande.Tarif.MontantApportTTC = tarifBO.Apport;
            Demande.Tarif.MontantDepotDeGarantie = tarifBO.MontantDepotDeGarantie;
            Demande.Tarif.MontantOptionAchatHT = tarifBO.MontantOptionAchatHT;
            Demande.Tarif.MontantOptionAchatTTC = tarifBO.MontantOptionAchat;
            // A missing HT amount to finance becomes 0, while the TTC amount stays nullable.
            Demande.Tarif.MontantValeurPreteeHT = tarifBO.MontantAFinancerHT.HasValue ? tarifBO.MontantAFinancerHT.Value : 0D;
            Demande.Tarif.MontantValeurPreteeTTC = tarifBO.MontantAFinancerTTC;
            Demande.Tarif.NiveauPrix = this.ReferentielRepository.NiveauPrix.Get(tarifBO.CodeNiveauPrixCourant);
            Demande.Tarif.Quantieme = ReferentielRepository.Quantiemes.Get(tarifBO.CodeJourPrelevement);
            Demande.Tarif.ProduitFinancement = ReferentielRepository.ProduitsFinancement.Get(tarifBO.ProduitFinancement.IdProduitFinancement);
            Demande.Tarif.TypeFinancement = ReferentielRepository.TypesFinancement.Get(tarifBO.ProduitFinancement.TypeFinancement.IdTypeFinancement);
            string strPrdComCode = tarifBO.ProduitFinancement.ProduitCommercial != null ? tarifBO.ProduitFinancement.ProduitCommercial.Code : string.Empty;
            // The financial product, buy-back type and structure codes come from the referential
            // TypeFinancement when it resolves, otherwise from the tarif's own type financement.
            // In that fallback the structure value is converted to a string. A missing commercial
            // product gives an empty code.
            string strProduitFinancierCode = Demande.Tarif.TypeFinancement != null ? Demande.Tarif.TypeFinancement.ProduitFinancierCode : tarifBO.ProduitFinancement.TypeFinancement.ProduitFinancier;
            string strTypeEngagementRepriseCode = Demande.Tarif.TypeFinancement != null ? Demande.Tarif.TypeFinancement.TypeEngagementRepriseCode : tarifBO.ProduitFinancement.TypeFinancement.TypeEngagementReprise;
            string strStructureFinanciereCode = Demande.Tarif.TypeFinancement != null ? Demande.Tarif.TypeFinancement.StructureFinanciereCode : tarifBO.ProduitFinancement.TypeFinancement.Structure.ToString();
            string strOrigineApport = tarifBO.OrigineApport;

            Demande.Tarif.ProduitCommercial = this.ReferentielRepository.ProduitCommercialRepository.Get(strPrdComCode);
            Demande.Tarif.ProduitFinancier = this.ReferentielRepository.ProduitFinancierContainer.Get(strProduitFinancierCode);
            Demande.Tarif.TypeEngagementReprise = this.ReferentielRepository.TypesEngagementRepriseRepository.Get(strTypeEngagementRepriseCode);
            Demande.Tarif.StructureFinanciere = this.ReferentielRepository.StructureFinanciereRepository.Get(strStructureFinanciereCode);
            Demande.Tarif.OrigineApport = this.ReferentielRepository.OrigineApport.Get(strOrigineApport);
            // The entered rates are cleared here. SetTauxTauxSaisi, called later from
            // GetDemandeLocal, refills at most one of them or TauxSaisiCode.
            Demande.Tarif.TauxSaisiCode = null;
            Demande.Tarif.TauxTAEG = tarifBO.TauxTAEG;
            Demande.Tarif.TauxTAEGSaisi = null;
            Demande.Tarif.TauxTAEGBareme = tarifBO.TauxTAEGBareme;
            Demande.Tarif.TauxTEG = tarifBO.TauxTEG;
            Demande.Tarif.TauxTEGSaisi = null;
            Demande.Tarif.TauxTEGBareme = tarifBO.TauxTEGBareme;
            Demande.Tarif.TauxTICA = tarifBO.TauxTICA;
            Demande.Tarif.TauxTICASaisi = null;
            Demande.Tarif.TauxTICABareme = tarifBO.TauxTICABareme;
            // Totals start at 0 and the option type at Montant; no stored totals are copied from
            // the tarif.
            Demande.Tarif.TotalAvecAssurance = 0D;
            Demande.Tarif.TotalAvecAssuranceHT = 0D;
            Demande.Tarif.TotalHorsAssurance = 0D;
            Demande.Tarif.TotalHorsAssuranceHT = 0D;
            Demande.Tarif.TypeOptionAchat = this.ReferentielRepository.TypesOptionAchat.Montant;
            Demande.Tarif.TauxTAEA = tarifBO.TauxTAEA;
            Demande.Tarif.TauxPeriodeBareme = tarifBO.TauxPeriodeBareme;
            double tauxMajorationER = 0D;
            // The buy-back increase rate comes from the TauxMajorationER parameter, read through
            // TryGetValue into a local that starts at 0.
            this.ReferentielRepository.ParametreContainer.TauxMajorationER.TryGetValue<double>(out tauxMajorationER);
            Demande.Tarif.TauxMajorationER = tauxMajorationER;

            // The buy-back data is filled here, before GetDemandeLocal attaches the quotation
            // answer and the product to it.
            if (tarifBO.EngagementDeReprise != null)
            {
                this.PopulateEngagementDeRepriseLocal(tarifBO);
            }

            // The financing approach is always by duration, with the tarif's duration as the
            // wanted duration.
            Demande.TypeApprocheFinancement = this.ReferentielRepository.TypesApprocheFinancement.Duree;
            Demande.DureeSouhaitee = tarifBO.Duree;
            Demande.DureeSouhaitee = tarifBO.Duree;

            // First-rent amounts are taken from the apparent schedule only for LOA and LLD
            // products, and only when that schedule has paliers.
            if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(Demande.Tarif.ProduitFinancier)
                || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(Demande.Tarif.ProduitFinancier))
            {
                if (tarifBO.EcheancierApparent != null)
                {
                    if (tarifBO.EcheancierApparent.Paliers != null && tarifBO.EcheancierApparent.Paliers.Count > 0)
                    {
                        // The first rent is the palier numbered 1, not the first in list order.
                        // Without such a palier, both first-rent amounts keep their earlier
                        // values.
                        Palier premierPalier = tarifBO.EcheancierApparent.Paliers.ToList().Find(p => p.NumeroOrdre == 1);
                        if (premierPalier!=null)
                        {
                            Demande.Tarif.MontantPremierLoyerTTC = premierPalier.ValeurMensuelAvecPrestation;
                            double prestationTTC = tarifBO.GetMontantTotalTtcPrestations();
                            // The HT amount comes from the first rent minus the tarif's TTC
                            // prestations, passed through the rent VAT. Example: a first rent of
                            // 600 TTC with 60 of prestations gives the HT of 540.
                            Demande.Tarif.MontantPremierLoyerHT = TaxeCalculateur.GetMontantHTWithTvaLoyer(Demande.Tarif.MontantPremierLoyerTTC - prestationTTC);
                        }
                    }
                }
            }

            // GetTarifIdentifiant receives the user set at the start of GetDemandeLocal.
            Demande.Tarif.Identifiants = tarifBO.GetTarifIdentifiant(Demande.Utilisateur);
            Demande.Tarif.IsAffaireDematerialisee = tarifBO.IsAffaireDematerialisee;
            Demande.Tarif.IsDematClientEspaceDepotOuvert = tarifBO.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive;
            Demande.Tarif.EstAffaireVrAsynchrone = tarifBO.TarificationAlertesManipulateur.VrAsynchroneEstActive.GetValueOrDefault(false);
            // A missing assignment-request date becomes the default DateTime through
            // GetValueOrDefault.
            Demande.MetaDonneesReseau.DateDemandeAffectationProduction = tarifBO.TarificationAlertesManipulateur.DateDemandeAffectationProduction.DateValue.GetValueOrDefault();
            // The affaire counts as Telefi4 only when the asynchronous alert was created with the
            // login code TELEFI4.
            Demande.Tarif.EstAffaireTelefi4 = tarifBO.TarificationAlertesManipulateur.VrAsynchroneAlerte.CodeLoginCreate == "TELEFI4";
        }

        /// <summary>
        /// Charge l'objet local VENDEUR depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadVendeurLocal(Tarif tarifBO)
        {
            // A new VendeurLocal is assigned on every call, so Demande.Vendeur is replaced even
            // when the tarif has no vendeur. A vendeur entry without its EKIP data is flagged as
            // not created. With that data, its code, email and mobile are copied.
            IVendeur vendeur = new VendeurLocal();
            TiersVendeurEKIP tiersVendeur = tarifBO.VendeurEKIP;
            if (tiersVendeur != null)
            {
                if (tiersVendeur.VendeurEKIP == null)
                {
                    vendeur.IsVendeurNonCree = true;
                }
                else
                {
                    vendeur.CodeTiers = tiersVendeur.VendeurEKIP.CodeVendeur;
                    vendeur.Email = tiersVendeur.VendeurEKIP.Email;
                    vendeur.TelephonePortable = tiersVendeur.VendeurEKIP.TelPortable;
                }
            }
            Demande.Vendeur = vendeur;
        }

        /// <summary>
        /// Charge l'objet local VENDEUR depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadVendeurFMLocal(Tarif tarifBO)
        {
            // Same rules as LoadVendeurLocal, applied to the FM vendeur and stored in VendeurFM.
            IVendeur vendeur = new VendeurLocal();
            TiersVendeurEKIPFM tiersVendeur = tarifBO.VendeurEKIPFM;
            if (tiersVendeur != null)
            {
                if (tiersVendeur.VendeurEKIP == null)
                {
                    vendeur.IsVendeurNonCree = true;
                }
                else
                {
                    vendeur.CodeTiers = tiersVendeur.VendeurEKIP.CodeVendeur;
                    vendeur.Email = tiersVendeur.VendeurEKIP.Email;
                    vendeur.TelephonePortable = tiersVendeur.VendeurEKIP.TelPortable;
                }
            }
            Demande.VendeurFM = vendeur;
        }

        /// <summary>
        /// Charge l'objet local VENDEUR EXTERNE depuis le BO
        /// </summary>
        /// <param name="tarifBO"></param>
        private void LoadVendeurExterneLocal(Tarif tarifBO)
        {
            // The external vendeur is also replaced on every call, and only its email is taken
            // from the tarif.
            IVendeur vendeurExterneLocal = new VendeurExterneLocal();
            TiersVendeurExterne tiersVendeurExterneBO = tarifBO.VendeurExterne;
            if (tiersVendeurExterneBO != null)
            {
                vendeurExterneLocal.Email = tiersVendeurExterneBO.AdresseMail;
            }
            Demande.VendeurExterne = vendeurExterneLocal;
        }

        private void PopulateEngagementDeRepriseLocal(Tarif tarifBO)
        {
            // Returns at once without an engagement; LoadTarifLocal already calls it only when one
            // exists.
            if (tarifBO.EngagementDeReprise == null)
            {
                return;
            }
            // The engagement object itself comes from the DemandeLocal and is only filled here,
            // starting with the planned and buy-back mileages.
            Demande.Tarif.EngagementDeReprise.KilometragePrevisionnel = tarifBO.EngagementDeReprise.KilometragePrevisionnel;
            Demande.Tarif.EngagementDeReprise.KilometrageReprise = tarifBO.EngagementDeReprise.KilometrageReprise;
            int index = 0;
            // The list is cleared so it holds only this tarif's adjustments, and index keeps
            // counting across both passes below.
            Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Clear();

            bool isLLPouvantCalculerER = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(tarifBO.ProduitFinancement.TypeFinancement.ProduitFinancier) 
                                         || ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(tarifBO.ProduitFinancement.TypeFinancement.ProduitFinancier);

            // Adjustments with a minimum mileage come first, ordered by that minimum, and null
            // entries are skipped. OrderBy is stable, so equal minima keep their source order.
            // Example: minima 20000 and 0 plus one entry without a minimum give Index 0 for 0 and
            // 1 for 20000. The entry without a minimum gets 2 in the second pass.
            tarifBO.EngagementDeReprise.ListAjustementDepreciation
                            .Where(a => a != null && a.DepassementKmMin.HasValue)
                            .OrderBy(a => a.DepassementKmMin)
                                .ToList().ForEach(ajustement =>
                                    {
                                        Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Add(new DepassementKilometrageLocal(ReferentielRepository, Demande, TaxeCalculateur)
                                        {
                                            ValeurDepassementHt = ajustement.ValeurDepassementHt,
                                            DepassementKmMax = ajustement.DepassementKmMax,
                                            DepassementKmMin = ajustement.DepassementKmMin,
                                            Index = index++
                                        });
                                    });

            // Le 0 pour ValeurDepassementHt ,dans le BO on a DepassementKmMin = null et DepassementKmMax=null. Voir scenario 3277
            // Pour les engagements ILLD et WILLL on crée une ligne du depassement Km avec kilométrage minimum null et max null.
            tarifBO.EngagementDeReprise.ListAjustementDepreciation
                            .Where(a => a != null && !a.DepassementKmMin.HasValue ).ToList().ForEach(ajustement =>
                            {
                                // The entries of this second pass carry on from the first pass's
                                // index, so indexes stay unique across the whole list.
                                Demande.Tarif.EngagementDeReprise.ListDepassementKilometrage.Add(new DepassementKilometrageLocal(ReferentielRepository, Demande, TaxeCalculateur)
                                {
                                    ValeurDepassementHt = ajustement.ValeurDepassementHt,
                                    DepassementKmMax = ajustement.DepassementKmMax,
                                    DepassementKmMin = ajustement.DepassementKmMin,
                                    Index = index++
                                });
                            });

            // The chained assignment stores the tarif's HT commitment both as the tarif's buy-back
            // amount and as the reference amount in the engagement meta data. The next line does
            // the same with the TTC amount. GetDemandeLocal later turns these into buy-back rates.
            Demande.Tarif.MontantRepriseHT = Demande.MetaDonneesEngagementReprise.MontantRepriseDeReferenceHT = tarifBO.EngagementDeReprise.MontantEngagementHT;
            Demande.Tarif.MontantRepriseTTC = Demande.MetaDonneesEngagementReprise.MontantRepriseDeReferenceTTC = tarifBO.EngagementDeReprise.MontantEngagement;

            // For these buy-back types the advised amount (MontantConseille) is stored. For the
            // others the HT commitment amount is stored. In both cases it goes into the Prevar
            // field when the vehicle uses the Argus base or has an Argus key, and into the CYSATIX
            // field otherwise.
            if (ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(Demande.Tarif.TypeFinancement)
                || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(Demande.Tarif.TypeFinancement))
            {
                if (tarifBO.Bien != null && (ReferentielRepository.BaseModeleContainer.EstArgus(tarifBO.Bien.CodeBaseExterne)
                    || !string.IsNullOrEmpty(tarifBO.Bien.CleArgus)))
                {
                    Demande.Tarif.EngagementDeReprise.MontantReprisePrevar = tarifBO.EngagementDeReprise.MontantConseille;
                }
                else
                {
                    Demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX = tarifBO.EngagementDeReprise.MontantConseille;
                }

            }
            else
            {
                if (tarifBO.Bien != null && (ReferentielRepository.BaseModeleContainer.EstArgus(tarifBO.Bien.CodeBaseExterne)
                    || !string.IsNullOrEmpty(tarifBO.Bien.CleArgus)))
                {
                    Demande.Tarif.EngagementDeReprise.MontantReprisePrevar = tarifBO.EngagementDeReprise.MontantEngagementHT;
                }
                else
                {
                    Demande.Tarif.EngagementDeReprise.MontantRepriseCYSATIX = tarifBO.EngagementDeReprise.MontantEngagementHT;
                }
            }

            // The support premium is copied whatever the financing type or the base.
            Demande.Tarif.EngagementDeReprise.MontantPrimeSupport = tarifBO.EngagementDeReprise.MontantPrimeSupport;
        }




        /// <summary>
        /// Fills MetaDonneesConversionTarif with the choices stored in the tarif: policy codes,
        /// schedule paliers, management company and network, age brackets, selected prestations,
        /// fees, insurance totals, target palier, alerts, pledge fees and offered rents.
        /// GetDemandeLocal calls it after the rates are computed and before it reads
        /// CodePolitiquePrix.
        /// </summary>
        private void PopulateMetaDonneesConversionTarifBO(Tarif tarifBO)
        {
            Demande.MetaDonneesConversionTarif.CodePolitiquePrestation = tarifBO.CodePolitiquePrestation;
            Demande.MetaDonneesConversionTarif.CodePolitiquePrestationPromo = tarifBO.CodePolitiquePrestationPromo;
            Demande.MetaDonneesConversionTarif.CodePolitiquePrix = tarifBO.CodePolitiquePrix;

            // The palier list depends on the product of the referential type financement: LOA or
            // LLD use GetPaliersLoaLLD, and credit uses GetPaliersCredit. Any other product, or a
            // type that does not resolve, leaves Paliers as it was. The credit test runs second,
            // so it would replace the leasing list if both matched.
            if (tarifBO.ProduitFinancement != null && tarifBO.ProduitFinancement.TypeFinancement != null)
            {
                ITypeFinancement tempTypeFinancement = this.ReferentielRepository.TypesFinancement.Get(tarifBO.ProduitFinancement.TypeFinancement.IdTypeFinancement);
                if (tempTypeFinancement != null)
                {
                    if (ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(tempTypeFinancement.ProduitFinancierCode)
                        || ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(tempTypeFinancement.ProduitFinancierCode))
                    {
                        Demande.MetaDonneesConversionTarif.Paliers = GetPaliersLoaLLD(tarifBO);
                    }

                    if (ReferentielRepository.ProduitFinancierContainer.EstCredit(tempTypeFinancement.ProduitFinancierCode))
                    {
                        Demande.MetaDonneesConversionTarif.Paliers = GetPaliersCredit(tarifBO);
                    }

                }
            }

            Demande.MetaDonneesConversionTarif.SocieteGestionCode = tarifBO.CodeSocieteGestion;
            Demande.MetaDonneesConversionTarif.EstSocieteGestionForcee = tarifBO.IsSocieteGestionForcee;
            Demande.MetaDonneesConversionTarif.ReseauCode = tarifBO.CodeReseau;
            Demande.MetaDonneesConversionTarif.EstReseauForcee = tarifBO.IsReseauForce;
            Demande.MetaDonneesConversionTarif.MarqueCommercialeCode = tarifBO.CodeMarqueCommerciale;

            // Age brackets are matched on exact equality of both bounds with the tiers'
            // TrancheAge; no match gives null. A null bracket list from the repository skips all
            // four roles.
            IList<ITrancheAgePrestationADP> tempTranchesAgesPrestationADP = this.ReferentielRepository.TranchesAgesPrestationADP.GetAll();
            if (tempTranchesAgesPrestationADP != null)
            {
                if (tarifBO.Caution != null && tarifBO.Caution.Tiers != null && tarifBO.Caution.Tiers.TrancheAge != null)
                {
                    Demande.MetaDonneesConversionTarif.TrancheAgePrestationADPCaution = tempTranchesAgesPrestationADP.Where(p => p.AgeMax == tarifBO.Caution.Tiers.TrancheAge.BorneMaxi && p.AgeMin == tarifBO.Caution.Tiers.TrancheAge.BorneMini).FirstOrDefault();
                }

                if (tarifBO.Contractant != null && tarifBO.Contractant.Tiers != null && tarifBO.Contractant.Tiers.TrancheAge != null)
                {
                    Demande.MetaDonneesConversionTarif.TrancheAgePrestationADPContractant = tempTranchesAgesPrestationADP.Where(p => p.AgeMax == tarifBO.Contractant.Tiers.TrancheAge.BorneMaxi && p.AgeMin == tarifBO.Contractant.Tiers.TrancheAge.BorneMini).FirstOrDefault();
                }

                if (tarifBO.CoContractant != null && tarifBO.CoContractant.Tiers != null && tarifBO.CoContractant.Tiers.TrancheAge != null)
                {
                    Demande.MetaDonneesConversionTarif.TrancheAgePrestationADPCoContractant = tempTranchesAgesPrestationADP.Where(p => p.AgeMax == tarifBO.CoContractant.Tiers.TrancheAge.BorneMaxi && p.AgeMin == tarifBO.CoContractant.Tiers.TrancheAge.BorneMini).FirstOrDefault();
                }

                if (tarifBO.PersonnePhysiqueAssuree != null && tarifBO.PersonnePhysiqueAssuree.Tiers != null && tarifBO.PersonnePhysiqueAssuree.Tiers.TrancheAge != null)
                {
                    // The insured person's bracket is written into the co-contractant slot after
                    // the co-contractant's own, so it replaces it when both exist. This matches
                    // LoadCoContractantLocal, where the insured person becomes an entreprise's
                    // co-contractant.
                    Demande.MetaDonneesConversionTarif.TrancheAgePrestationADPCoContractant = tempTranchesAgesPrestationADP.Where(p => p.AgeMax == tarifBO.PersonnePhysiqueAssuree.Tiers.TrancheAge.BorneMaxi && p.AgeMin == tarifBO.PersonnePhysiqueAssuree.Tiers.TrancheAge.BorneMini).FirstOrDefault();
                }
            }

            if (tarifBO.Caution != null && tarifBO.Caution.ListPrestation != null)
            {
                // Prestations are added to the lists already on the meta data as pairs of code and
                // price level. Each entry's Prestation is dereferenced, so it must be set.
                tarifBO.Caution.ListPrestation.ToList().ForEach(presta =>
                {
                    Demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeCaution.Add(new CodePrestatCodeNiveauPrix(presta.Prestation.CodePrestation, presta.Prestation.CodeNiveauPrix));
                });
            }

            if (tarifBO.Contractant != null && tarifBO.Contractant.ListPrestation != null)
            {
                tarifBO.Contractant.ListPrestation.ToList().ForEach(presta =>
                {
                    Demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeContractant.Add(new CodePrestatCodeNiveauPrix(presta.Prestation.CodePrestation, presta.Prestation.CodeNiveauPrix));
                });
            }

            if (tarifBO.CoContractant != null && tarifBO.CoContractant.ListPrestation != null)
            {
                tarifBO.CoContractant.ListPrestation.ToList().ForEach(presta =>
                {
                    Demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeCoContractant.Add(new CodePrestatCodeNiveauPrix(presta.Prestation.CodePrestation, presta.Prestation.CodeNiveauPrix));
                });
            }

            if (tarifBO.PersonnePhysiqueAssuree != null && tarifBO.PersonnePhysiqueAssuree.ListPrestation != null)
            {
                tarifBO.PersonnePhysiqueAssuree.ListPrestation.ToList().ForEach(presta =>
                {
                    // The insured person's prestations join the co-contractant list, after the
                    // co-contractant's own.
                    Demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeCoContractant.Add(new CodePrestatCodeNiveauPrix(presta.Prestation.CodePrestation, presta.Prestation.CodeNiveauPrix));
                });
            }

            if (tarifBO.Bien != null && tarifBO.Bien.ListPrestation != null)
            {
                // Bien prestations replace the list rather than add to it, and keep only the
                // prestation codes, without any price level.
                Demande.MetaDonneesConversionTarif.PrestationsSelectionneesCodeBien = tarifBO.Bien.ListPrestation.Select(p => p.Prestation.CodePrestation).ToList();
            }

            if (tarifBO.Frais != null)
            {
                Demande.MetaDonneesConversionTarif.FraisDossier = tarifBO.Frais.ContratFraisDossier;
                Demande.MetaDonneesConversionTarif.FraisDossierMontantForfaitaire = tarifBO.Frais.MontantFraisDossiers;

                // Entered fee values are copied only when IsFraisModifie is true. False or null
                // leaves those fields as the meta data already holds them.
                if (tarifBO.Frais.IsFraisModifie == true)
                {
                    Demande.MetaDonneesConversionTarif.FraisDossierIsFraisModifie = tarifBO.Frais.IsFraisModifie;
                    Demande.MetaDonneesConversionTarif.FraisDossierMontantMiniFraisSaisi = tarifBO.Frais.MontantMiniFraisSaisie;
                    Demande.MetaDonneesConversionTarif.FraisDossierMontantMaxiFraisSaisi = tarifBO.Frais.MontantMaxiFraisSaisie;
                    Demande.MetaDonneesConversionTarif.FraisDossierTauxFraisSaisi = tarifBO.Frais.TauxFraisSaisie;
                    Demande.MetaDonneesConversionTarif.FraisDossierMontantForfaitaireSaisi = tarifBO.Frais.MontantForfaitaireSaisie;
                }
            }

            Demande.MetaDonneesConversionTarif.AssuranceDePersonneMontantParPeriodeTTC = tarifBO.MontantMensuelTAEA;
            Demande.MetaDonneesConversionTarif.AssuranceDePersonneMontantGlobalTTC = tarifBO.MontantTotalTAEA;
            Demande.MetaDonneesConversionTarif.AssuranceDePersonneLibelle = tarifBO.LibelleAssurances;

            Demande.MetaDonneesConversionTarif.PalierCibleBudget = tarifBO.PalierCibleBudget;
            Demande.MetaDonneesConversionTarif.PalierCibleDuree = tarifBO.PalierCibleDuree;
            Demande.MetaDonneesConversionTarif.PalierCibleNumero = tarifBO.PalierCibleNumero;

            Demande.MetaDonneesConversionTarif.AlertesManipulateurRecharge = tarifBO.TarificationAlertesManipulateur;

            // The pledge fee code is cleared first, so a tarif without pledge fees never leaves an
            // earlier code behind.
            Demande.MetaDonneesConversionTarif.GageFraisGageCode = null;
            if(tarifBO.TarificationFraisGage != null && tarifBO.TarificationFraisGage.FraisGage != null )
            {
                Demande.MetaDonneesConversionTarif.GageFraisGageCode = tarifBO.TarificationFraisGage.FraisGage.IdFraisGage;
            }
            Demande.MetaDonneesConversionTarif.LoyersOffertsEffectifs = tarifBO.LoyersOffertsEffectifs;
            Demande.MetaDonneesConversionTarif.LoyersOffertsMontant = tarifBO.LoyersOffertsMontant;
        }

        private void PopulateTiersCoordonneesBancaires(CoordonneesBancaires rib, ref ITiers tiersLocal)
        {
            // The local bank details are synchronised only when the tarif has a RIB. An empty
            // holder name then falls back to the tiers' LibelleCourt, which is why each caller
            // runs this last, after the names are copied.
            if (rib != null)
            {
                tiersLocal.CoordonneesBancaires.Synchronise(rib);
            }

            if (string.IsNullOrEmpty(tiersLocal.CoordonneesBancaires.Titulaire))
            {
                tiersLocal.CoordonneesBancaires.Titulaire = tiersLocal.LibelleCourt;
            }
        }

        /// <summary>
        /// Populate l'objet TiersTarification
        /// </summary>
        /// <param name="tiersBO"></param>
        /// <param name="entrepriseLocal"></param>
        private void PopulateTiersEntrepriseLocal(TiersTarification tiersBO, ref ITiers entrepriseLocal)
        {
            // The tiers must be a TiersEntreprise, since the cast throws otherwise.
            // LoadContractantLocal only calls this when the type code is an entreprise.
            TiersEntreprise entrepriseBO = (TiersEntreprise)tiersBO.Tiers;

            if (tiersBO.Tiers.AdresseTiers != null)
            {
                entrepriseLocal.Adresse.Synchronise(entrepriseBO.AdresseTiers);
            }
            entrepriseLocal.AdresseEmail = entrepriseBO.AdresseEmail;
            entrepriseLocal.DateCreationEntreprise = entrepriseBO.DateCreationEntreprise;
            entrepriseLocal.RaisonSociale = entrepriseBO.RaisonSociale;
            entrepriseLocal.TelFixe = entrepriseBO.NumTelephoneFixe;
            entrepriseLocal.TelPortable = entrepriseBO.NumTelephonePortable;
            entrepriseLocal.MontantCapital = entrepriseBO.MontantCapital;

            entrepriseLocal.NbEmploye = entrepriseBO.NbEmploye;
            entrepriseLocal.CodeApe = ReferentielRepository.CodesAPE.Get(entrepriseBO.CodeAPE);
            entrepriseLocal.SIRENCode = entrepriseBO.CodeSIREN;
            entrepriseLocal.SIRENComplement = entrepriseBO.ComplementSIREN;
            // Any sous-type that is not a private entreprise maps to a public entreprise.
            entrepriseLocal.TypeContractant = ReferentielRepository.SousTypesTiers.EstEntreprisePrivee(entrepriseBO.CodeSousTypeTiers) ? ReferentielRepository.TypesContractant.EntreprisePrivee : ReferentielRepository.TypesContractant.EntreprisePublique;
            entrepriseLocal.FormeJuridique = ReferentielRepository.FormeJuridiques.Get(entrepriseBO.FormeJuridique);
            entrepriseLocal.VilleRCS = ReferentielRepository.VillesRCS.Get(entrepriseBO.VilleRCS);
            // Countries are matched by ISO code among active countries only, so an inactive or
            // unknown code gives null.
            entrepriseLocal.PaysImmatriculation = this.ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == entrepriseBO.CodePaysImmatriculation).FirstOrDefault();
            this.PopulateTiersCoordonneesBancaires(entrepriseBO.RIB, ref entrepriseLocal);

            // Beneficial owners are loaded only for a private entreprise. The local tiers must
            // also be an IContractant that already holds a beneficial-owner object, and the tarif
            // must carry beneficial-owner data.
            if (ReferentielRepository.TypesContractant.EstEntreprisePrivee(entrepriseLocal.TypeContractant))
            {
                var contractant = entrepriseLocal as IContractant;
                if (contractant != null && contractant.BeneficiairesEffectifs != null && entrepriseBO.BeneficiaireEffectif != null)
                {
                    var beneficairesEffectifs = contractant.BeneficiairesEffectifs;
                    this.PopulateBeneficiairesEffectifsLocal(entrepriseBO.BeneficiaireEffectif, ref beneficairesEffectifs);
                }
            }
        }

        private void PopulateBeneficiairesEffectifsLocal(BeneficiaireEffectif beneficiaireEffectifBO, ref IBeneficiairesEffectifs beneficiairesEffectifs)
        {
            // The type is mapped first. Only the natural-persons and legal-person types load
            // details; the heritage and associates types set the type alone.
            beneficiairesEffectifs.Type = GetTypeBeneficiairesEffectifs(beneficiaireEffectifBO.Type);

            if (beneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonnesPhysiques && beneficiaireEffectifBO.BeneficiaireEffectifPersonnePhysiques != null)
            {
                // The local list is read into a variable so it can be passed by ref. The callee
                // adds to that same list and never replaces it.
                IList<IBeneficiaireEffectifPersonnePhysique> beneficairesEffectifsPersonnesPhysiques = beneficiairesEffectifs.BeneficiairesEffectifsPersonnesPhysiques;
                this.PopulateBeneficiairesEffectifsPersonnesPhysiquesLocal(beneficiaireEffectifBO.BeneficiaireEffectifPersonnePhysiques, ref beneficairesEffectifsPersonnesPhysiques);
            }
            else if (beneficiairesEffectifs.Type == TypeBeneficiairesEffectifs.PersonneMorale && beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale != null)
            {
                var beneficaireEffectifPersonneMoraleLocal = beneficiairesEffectifs.BeneficiaireEffectifPersonneMorale;
                this.PopulateBeneficiaireEffectifPersonneMoraleLocal(beneficiaireEffectifBO.BeneficiaireEffectifPersonneMorale, ref beneficaireEffectifPersonneMoraleLocal);
            }
        }

        private void PopulateBeneficiaireEffectifPersonneMoraleLocal(BeneficiaireEffectifPersonneMorale beneficiaireEffectifPersonneMoraleBO, ref IBeneficiaireEffectifPersonneMorale beneficiaireEffectifPersonneMorale)
        {
            beneficiaireEffectifPersonneMorale.RaisonSociale = beneficiaireEffectifPersonneMoraleBO.RaisonSociale;
            beneficiaireEffectifPersonneMorale.Siren = beneficiaireEffectifPersonneMoraleBO.Siren;
            // The tarif's Nic value becomes the local ComplementSiret.
            beneficiaireEffectifPersonneMorale.ComplementSiret = beneficiaireEffectifPersonneMoraleBO.Nic;
        }

        private void PopulateBeneficiairesEffectifsPersonnesPhysiquesLocal(IList<BeneficiaireEffectifPersonnePhysique> beneficiairesEffectifsBO, ref IList<IBeneficiaireEffectifPersonnePhysique> beneficiairesEffectifs)
        {
            // Each tarif entry is appended with its position as Index, after any entries already
            // present, so the local list follows the tarif's order.
            for (int i = 0; i < beneficiairesEffectifsBO.Count; i++)
            {
                BeneficiaireEffectifPersonnePhysique beneficiaireEffectifBO = beneficiairesEffectifsBO[i];
                beneficiairesEffectifs.Add(this.GetBeneficiaireEffectifPersonnePhysiqueLocal(beneficiaireEffectifBO, i));
            }

        }

        private IBeneficiaireEffectifPersonnePhysique GetBeneficiaireEffectifPersonnePhysiqueLocal(BeneficiaireEffectifPersonnePhysique beneficiaireEffectifBO, int index)
        {
            // A null entry, or one without identification, still adds an empty object without an
            // index. The number of local entries therefore matches the tarif's list.
            if (beneficiaireEffectifBO == null || beneficiaireEffectifBO.Identification == null)
            {
                return new BeneficiaireEffectifPersonnePhysiqueLocal();
            }

            var beneficiaireEffectifLocal = new BeneficiaireEffectifPersonnePhysiqueLocal
            {
                Index = index,
                EstDirigeant = beneficiaireEffectifBO.Identification.EstDirigeant,
                Civilite = ReferentielRepository.Civilites.Get(beneficiaireEffectifBO.Identification.Civilite),
                Nom = beneficiaireEffectifBO.Identification.Nom,
                NomJeuneFille = beneficiaireEffectifBO.Identification.NomJeuneFille,
                Prenom = beneficiaireEffectifBO.Identification.Prenom,
                DateNaissance = beneficiaireEffectifBO.Identification.DateNaissance,
                PourcentageDetention = (double)beneficiaireEffectifBO.PourcentageDetention,
                EstSourceClient = beneficiaireEffectifBO.Source == BeneficiaireEffectifSourceEnum.Client                
            };

            // The birth city is looked up by postal code and INSEE code with the city name.
            // VilleSaisie keeps the raw name whether or not a city was found.
            beneficiaireEffectifLocal.LieuNaissance.Pays = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == beneficiaireEffectifBO.Identification.CodePaysNaissance).FirstOrDefault();
            beneficiaireEffectifLocal.LieuNaissance.Ville = ReferentielRepository.Villes.GetVilleByCodePostalAndCodeInsee(
                beneficiaireEffectifBO.Identification.CodePostalNaissance, 
                beneficiaireEffectifBO.Identification.CodeVilleNaissance, 
                beneficiaireEffectifBO.Identification.VilleNaissance,
                true);
            beneficiaireEffectifLocal.LieuNaissance.VilleSaisie = beneficiaireEffectifBO.Identification.VilleNaissance;

            return beneficiaireEffectifLocal;
        }

        private TypeBeneficiairesEffectifs? GetTypeBeneficiairesEffectifs(BeneficiaireEffectifTypeEnum? type)
        {
            // A null type, or any value outside the four mapped ones, gives a null local type, and
            // then no details are loaded.
            if (type == null)
            {
                return null;
            }
            
            switch (type)
            {
                case BeneficiaireEffectifTypeEnum.PersonneHerite:
                    return TypeBeneficiairesEffectifs.PersonneHerite;
                case BeneficiaireEffectifTypeEnum.PersonnesAssocie:
                    return TypeBeneficiairesEffectifs.PersonnesAssocie;
                case BeneficiaireEffectifTypeEnum.PersonneMorale:
                    return TypeBeneficiairesEffectifs.PersonneMorale;
                case BeneficiaireEffectifTypeEnum.PersonnesPhysiques:
                    return TypeBeneficiairesEffectifs.PersonnesPhysiques;
            }
            return null;
        }

        /// <summary>
        /// Populate l'objet TiersTarification
        /// </summary>
        /// <param name="tiersBO"></param>
        /// <param name="particulier"></param>
        private void PopulateTiersParticulierLocal(TiersParticulier tiersBO, ref ITiers particulier)
        {
            TiersParticulier particulierBO = tiersBO;

            if (tiersBO.AdresseTiers != null)
            {
                particulier.Adresse.Synchronise(tiersBO.AdresseTiers);
                // Accession to ownership is shown as owner, except for agence users, who see the
                // stored code as it is. Demande.Utilisateur must be set, which GetDemandeLocal
                // does first.
                if (ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(tiersBO.AdresseTiers.CodeProprietaire)
                    && !Demande.Utilisateur.EstAgence())
                {
                    particulier.SituationImmobiliere = ReferentielRepository.SituationImmobilieres.Proprietaire;
                }
                else
                {
                    particulier.SituationImmobiliere = this.ReferentielRepository.SituationImmobilieres.Get(tiersBO.AdresseTiers.CodeProprietaire);
                }
            }

            particulier.AdresseEmail = tiersBO.AdresseEmail;
            // The tax-residence country is set on the address object even when the tarif has no
            // address.
            particulier.Adresse.PaysResidenceFiscale = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodePaysResidenceFiscale).FirstOrDefault();
            particulier.Civilite = ReferentielRepository.Civilites.Get(tiersBO.Civilite);
            // Professional data, including the start date that triggers the seniority step, comes
            // only from the employer. Without one these fields are left untouched.
            if (tiersBO.Employeur != null)
            {
                Employeur employeurBO = tiersBO.Employeur;
                particulier.AdresseProfessionnelle.Synchronise(employeurBO);
                particulier.ContratTravail = ReferentielRepository.ContratTravails.Get(employeurBO.CodeContrat);
                particulier.DateDebutSituationPro = employeurBO.DateDebutEmploi;
                particulier.Profession = ReferentielRepository.Professions.Get(employeurBO.CodeProfession);
                particulier.RaisonSocialeEmployeur = employeurBO.RaisonSociale;
                particulier.SecteurActivite = ReferentielRepository.SecteursActivite.Get(employeurBO.CodeSecteur);
                particulier.TelephoneProfessionnel = employeurBO.NumeroTelephone;
            }
            particulier.DateNaissance = tiersBO.DateNaissance;
            particulier.DateSituationImmobiliere = tiersBO.AdresseTiers != null ? tiersBO.AdresseTiers.DateEntreeLogement : null;

            particulier.LieuNaissance.Pays = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodePaysNaissance).FirstOrDefault();
            particulier.LieuNaissance.Ville = ReferentielRepository.Villes.GetVilleByCodePostalAndCodeInsee(tiersBO.CodePostalNaissance, tiersBO.CodePostalInseeNaissance, tiersBO.CommuneNaissance, true);
            // An unknown birth city keeps the typed name and postal code. A known one shows its
            // label with postal code instead.
            if (particulier.LieuNaissance.Ville == null)
            {
                particulier.LieuNaissance.VilleSaisie = tiersBO.CommuneNaissance;
                particulier.LieuNaissance.CodePostalSaisi = tiersBO.CodePostalNaissance;
            }
            else
            {
                particulier.LieuNaissance.VilleSaisie = particulier.LieuNaissance.Ville.LibelleCommuneWithCodePostal;
            }

            if (tiersBO.MontantChargesAutresCharges != null)
            {
                particulier.MontantMensuelChargeAutre = tiersBO.MontantChargesAutresCharges.MontantChargeMensuel;
            }
            if (tiersBO.MontantChargesAutresCredits != null)
            {
                particulier.MontantMensuelChargeCredit = tiersBO.MontantChargesAutresCredits.MontantChargeMensuel;
            }
            if (tiersBO.MontantChargesImmobilieres != null)
            {
                particulier.MontantMensuelChargeImmobiliere = tiersBO.MontantChargesImmobilieres.MontantChargeMensuel;
            }
            // Each income keeps its month count when the tarif gives one, else the month count of
            // the annual periodicity. Without the income object only the month count is written
            // and the amount is left untouched. Example: a NbMoisRevenuMensuel of 13 stays 13.
            if (tiersBO.MontantRevenus != null)
            {
                particulier.Revenus.MontantMensuel = tiersBO.MontantRevenus.MontantRevenuMensuel;
                particulier.Revenus.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenus.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenus.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                particulier.Revenus.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (tiersBO.MontantRevenusAutre != null)
            {
                particulier.RevenusAutre.MontantMensuel = tiersBO.MontantRevenusAutre.MontantRevenuMensuel;
                particulier.RevenusAutre.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenusAutre.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenusAutre.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                particulier.RevenusAutre.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (tiersBO.MontantRevenusConjoint != null)
            {
                particulier.RevenusConjoint.MontantMensuel = tiersBO.MontantRevenusConjoint.MontantRevenuMensuel;
                particulier.RevenusConjoint.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenusConjoint.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenusConjoint.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                particulier.RevenusConjoint.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            particulier.NbEnfantACharge = particulierBO.NbEnfant;
            particulier.Nom = particulierBO.Nom;
            particulier.NomJeuneFille = particulierBO.NomJeuneFille;
            particulier.PaysNationalite = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodeNationalite).FirstOrDefault();
            particulier.Prenom  = particulierBO.Prenom;
            particulier.SituationFamiliale = ReferentielRepository.SituationFamiliales.Get(particulierBO.CodeSituationFamiliale);
            particulier.TelFixe = tiersBO.NumTelephoneFixe;
            particulier.TelPortable = tiersBO.NumTelephonePortable;
            // The contract type is always Particulier here, including for an entreprise's
            // dirigeant loaded by LoadCoContractantLocal.
            particulier.TypeContractant = this.ReferentielRepository.TypesContractant.Particulier;
            particulier.DeclarationEtatSanteNonCertifiee = tiersBO.DeclarationEtatSanteNonCertifiee;
            particulier.QuestionnaireDeSanteRequis = tiersBO.QuestionnaireDeSanteRequis;
            particulier.EstConsentementCertifie = tiersBO.EstConsentementCertifie;
            // Bank details run last so that the holder-name fallback sees the names copied above.
            this.PopulateTiersCoordonneesBancaires(tiersBO.RIB, ref particulier);
        }

        /// <summary>
        /// Populate l'objet TiersTarification
        /// </summary>
        /// <param name="tiersBO"></param>
        /// <param name="ppnsLocal"></param>
        private void PopulateTiersPPNSLocal(TiersPPNS tiersBO, ref ITiers ppnsLocal)
        {
            if (tiersBO.AdresseTiers != null)
            {
                ppnsLocal.Adresse.Synchronise(tiersBO.AdresseTiers);
            }

            ppnsLocal.AdresseEmail = tiersBO.AdresseEmail;
            ppnsLocal.TelFixe = tiersBO.NumTelephoneFixe;
            ppnsLocal.TelFixe = tiersBO.NumTelephonePortable;
            ppnsLocal.CodeApe = ReferentielRepository.CodesAPE.Get(tiersBO.CodeAPE);
            ppnsLocal.SIRENCode = tiersBO.CodeSIREN;
            ppnsLocal.SIRENComplement = tiersBO.ComplementSIREN;

            if (tiersBO.AdresseTiers != null)
            {
                ppnsLocal.Adresse.Synchronise(tiersBO.AdresseTiers);
                // For a PPNS, accession to ownership always maps to owner, without the agence
                // exception of PopulateTiersParticulierLocal. The housing date comes from the
                // address.
                if (ReferentielRepository.SituationImmobilieres.EstAccessionPropriete(tiersBO.AdresseTiers.CodeProprietaire))
                {
                    ppnsLocal.SituationImmobiliere = ReferentielRepository.SituationImmobilieres.Proprietaire;
                }
                else
                {
                    ppnsLocal.SituationImmobiliere = this.ReferentielRepository.SituationImmobilieres.Get(tiersBO.AdresseTiers.CodeProprietaire);
                }
                ppnsLocal.DateSituationImmobiliere = tiersBO.AdresseTiers.DateEntreeLogement;
            }

            ppnsLocal.AdresseEmail = tiersBO.AdresseEmail;
            ppnsLocal.Civilite = this.ReferentielRepository.Civilites.Get(tiersBO.Civilite);
            if (tiersBO.Employeur != null)
            {
                Employeur employeurBO = tiersBO.Employeur;
                ppnsLocal.AdresseProfessionnelle.Synchronise(employeurBO);
                ppnsLocal.ContratTravail = this.ReferentielRepository.ContratTravails.Get(employeurBO.CodeContrat);
                ppnsLocal.DateDebutSituationPro = employeurBO.DateDebutEmploi;
                ppnsLocal.Profession = this.ReferentielRepository.Professions.Get(employeurBO.CodeProfession);
                ppnsLocal.RaisonSocialeEmployeur = employeurBO.RaisonSociale;
                ppnsLocal.SecteurActivite = this.ReferentielRepository.SecteursActivite.Get(employeurBO.CodeSecteur);
                ppnsLocal.TelephoneProfessionnel = employeurBO.NumeroTelephone;
            }
            ppnsLocal.DateNaissance = tiersBO.DateNaissance;

            ppnsLocal.LieuNaissance.Pays = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodePaysNaissance).FirstOrDefault();
            ppnsLocal.LieuNaissance.Ville = ReferentielRepository.Villes.GetVilleByCodePostalAndCodeInsee(tiersBO.CodePostalNaissance, tiersBO.CodePostalInseeNaissance, tiersBO.CommuneNaissance, true);
            // When the birth city is not found the raw name and postal code are kept. When it is
            // found, VilleSaisie is not written, unlike in the particulier version.
            if (ppnsLocal.LieuNaissance.Ville == null)
            {
                ppnsLocal.LieuNaissance.VilleSaisie = tiersBO.CommuneNaissance;
                ppnsLocal.LieuNaissance.CodePostalSaisi = tiersBO.CodePostalNaissance;
            }

            if (tiersBO.MontantChargesAutresCharges != null)
            {
                ppnsLocal.MontantMensuelChargeAutre = tiersBO.MontantChargesAutresCharges.MontantChargeMensuel;
            }
            if (tiersBO.MontantChargesImmobilieres != null)
            {
                ppnsLocal.MontantMensuelChargeImmobiliere = tiersBO.MontantChargesImmobilieres.MontantChargeMensuel;
            }
            if (tiersBO.MontantChargesAutresCredits != null)
            {
                ppnsLocal.MontantMensuelChargeCredit = tiersBO.MontantChargesAutresCredits.MontantChargeMensuel;
            }
            if (tiersBO.MontantRevenus != null)
            {
                ppnsLocal.Revenus.MontantMensuel = tiersBO.MontantRevenus.MontantRevenuMensuel;
                ppnsLocal.Revenus.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenus.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenus.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                ppnsLocal.Revenus.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (tiersBO.MontantRevenusAutre != null)
            {
                ppnsLocal.RevenusAutre.MontantMensuel = tiersBO.MontantRevenusAutre.MontantRevenuMensuel;
                ppnsLocal.RevenusAutre.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenusAutre.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenusAutre.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                ppnsLocal.RevenusAutre.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            if (tiersBO.MontantRevenusConjoint != null)
            {
                ppnsLocal.RevenusConjoint.MontantMensuel = tiersBO.MontantRevenusConjoint.MontantRevenuMensuel;
                ppnsLocal.RevenusConjoint.NombreMoisPourRevenuAnnuel = tiersBO.MontantRevenusConjoint.NbMoisRevenuMensuel.HasValue ? tiersBO.MontantRevenusConjoint.NbMoisRevenuMensuel : ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }
            else
            {
                ppnsLocal.RevenusConjoint.NombreMoisPourRevenuAnnuel = ReferentielRepository.Periodicites.Annuel.NombreMoisDansPeriode;
            }

            ppnsLocal.NbEnfantACharge = tiersBO.NbEnfant;
            ppnsLocal.Nom = tiersBO.Nom;
            ppnsLocal.NomJeuneFille = tiersBO.NomJeuneFille;
            ppnsLocal.PaysNationalite = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodeNationalite).FirstOrDefault();
            // Unlike a particulier, a PPNS also gets its registration country, matched among
            // active countries.
            ppnsLocal.PaysImmatriculation = ReferentielRepository.Pays.GetAllActive().Where(p => p.CodeIso == tiersBO.CodePaysImmatriculation).FirstOrDefault();
            ppnsLocal.Prenom = tiersBO.Prenom;
            ppnsLocal.SituationFamiliale = this.ReferentielRepository.SituationFamiliales.Get(tiersBO.CodeSituationFamiliale);
            ppnsLocal.TelFixe = tiersBO.NumTelephoneFixe;
            ppnsLocal.TelPortable = tiersBO.NumTelephonePortable;

            // The contract type follows the sous-type: artisan first, then liberal profession,
            // which wins if both tests pass. A sous-type matching neither leaves it unchanged.
            if (ReferentielRepository.SousTypesTiers.EstArtisan(tiersBO.CodeSousTypeTiers))
            {
                ppnsLocal.TypeContractant = ReferentielRepository.TypesContractant.ArtisanCommercant;
            }

            if (ReferentielRepository.SousTypesTiers.EstProfessionLiberale(tiersBO.CodeSousTypeTiers))
            {
                ppnsLocal.TypeContractant = ReferentielRepository.TypesContractant.ProfessionLiberal;
            }

            ppnsLocal.DeclarationEtatSanteNonCertifiee = tiersBO.DeclarationEtatSanteNonCertifiee;
            ppnsLocal.QuestionnaireDeSanteRequis = tiersBO.QuestionnaireDeSanteRequis;
            ppnsLocal.EstConsentementCertifie = tiersBO.EstConsentementCertifie;

            this.PopulateTiersCoordonneesBancaires(tiersBO.RIB, ref ppnsLocal);
        }

        /// <summary>
        /// Restores the rate the user typed when the tarif used a free rate. Expert users get the
        /// value back in the matching TICA, TEG or TAEG entered-rate field. Other users get
        /// TauxSaisiCode, a digit string made of a fixed prefix, the rate and a fixed suffix.
        /// Nothing happens unless TauxLibre is true, the rate type resolves and a value was
        /// entered.
        /// </summary>
        private void SetTauxTauxSaisi(Tarif tarifBO)
        {
            ITypeTaux typeTauxSaisi = null;

            if (tarifBO.TauxLibre == true)
            {

                // A missing rate type is looked up as -1. When TryGet finds no type, the method
                // stops with the entered fields still null from LoadTarifLocal.
                if ((!ReferentielRepository.TypesTaux.TryGet(tarifBO.TypeTauxLibre.GetValueOrDefault(-1), out typeTauxSaisi)))
                {
                    return;
                }

                if (tarifBO.TauxCodeSaisi == null)
                {
                    return;
                }

                // The current culture's decimal separator is read once here and removed from the
                // built code at the end.
                string tempDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                if (ReferentielRepository.TypesTaux.EstTICA(typeTauxSaisi))
                {
                    // The same user test is repeated in each branch. Only the first matching rate
                    // type is used, and an expert user never gets a code string.
                    if (Demande.Utilisateur.PeutUtiliserFonctionsExpertes())
                    {
                        Demande.Tarif.TauxTICASaisi = tarifBO.TauxCodeSaisi;
                    }
                    else
                    {
                        // Example: a rate of 5.25 formats as 05.25 and becomes 0005.2500 with this
                        // branch's prefix and suffix.
                        Demande.Tarif.TauxSaisiCode = string.Format("00{0}00", tarifBO.TauxCodeSaisi.Value.ToString("00.00"));
                    }
                }
                else if (ReferentielRepository.TypesTaux.EstTEG(typeTauxSaisi))
                {
                    if (Demande.Utilisateur.PeutUtiliserFonctionsExpertes())
                    {
                        Demande.Tarif.TauxTEGSaisi = tarifBO.TauxCodeSaisi;
                    }
                    else
                    {
                        Demande.Tarif.TauxSaisiCode = string.Format("55{0}00", tarifBO.TauxCodeSaisi.Value.ToString("00.00"));
                    }
                }
                else if (ReferentielRepository.TypesTaux.EstTAEG(typeTauxSaisi))
                {
                    if (Demande.Utilisateur.PeutUtiliserFonctionsExpertes())
                    {
                        Demande.Tarif.TauxTAEGSaisi = tarifBO.TauxCodeSaisi;
                    }
                    else
                    {
                        Demande.Tarif.TauxSaisiCode = string.Format("99{0}00", tarifBO.TauxCodeSaisi.Value.ToString("00.00"));
                    }
                }

                // If no branch built a code, because the user is an expert or the type is none of
                // the three, the method stops here.
                if (string.IsNullOrEmpty(Demande.Tarif.TauxSaisiCode))
                {
                    return;
                }
                    
                // Removing the separator leaves only digits. Example: 0005.2500 becomes 00052500.
                Demande.Tarif.TauxSaisiCode = Demande.Tarif.TauxSaisiCode.Replace(tempDecimalSeparator, "");
            }
        }

    }
}
