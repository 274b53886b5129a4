/*
 * Builds a chain of payment schedules for a credit or lease offer from one TL3Tarification, then
 * derives amounts, shares of the VAT-inclusive price and rates found by iterative search.
 * TL3SimuCore runs the chain in a fixed order: the financial schedule from the tarification, a
 * corrected copy carrying offered rents, a reintegrated amount or a rate delta, a net copy with
 * rent VAT and file fees, an apparent copy of the net one, then optimisation of each. The public
 * Ajouter methods then edit the built schedules in place, for instance insurance on the apparent
 * one or a pledge fee on the net, TAEA and apparent ones. AjouterNbLoyerOffert reruns TL3SimuCore,
 * which replaces every schedule, so amounts added before it are lost. Several steps also write
 * back into the shared MyTarif and its Demande, so the same tarification object changes for
 * everyone holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Financier.Exceptions;
using Pribenia.Tortetec.Metier.Financier;

namespace Pribenia.Tortetec.Tarification {
    /// <summary>
    /// Every derived property reads the schedules and MyTarif again on each access, so values
    /// follow any later edit made through the Ajouter methods; nothing is cached.
    /// </summary>
    public class TL3Simu : ITL3Simu {

        #region Properties
        
        /// <summary>
        /// Objet créé par APF, utilisé dans les méthodes:
        /// - PrixAchatHT
        /// - PrixAchatTTC
        /// </summary>
        public TL3Tarification MyTarif {
            // Shared with the caller: TL3SimuCore, AjouterDeltaTaux, ListPaliers,
            // TL3TarificationCorrige and TL3TarificationGage all write into this object or its
            // Demande.
            get;
            set;
        }
        
        /// <summary>
        /// Echéancier Financier de l?objet APF.
        /// </summary>
        public TL3SimuEcheancier ListPaliersFinanciers {
            // Lines are rounded to cents and each carries the tarification tier index computed in
            // CreerEcheancierFinancier; rebuilt by TL3SimuCore and by AjouterDeltaTaux.
            get;
            set;
        }
        
        /// <summary>
        /// Echéancier Financier corrigé (Frais gage ,Assurance...) de l?objet APF.
        /// </summary>
        public TL3SimuEcheancier ListPaliersFinanciersCorriges {
            // Built from fresh line objects copied from the financial schedule, so edits here
            // never reach ListPaliersFinanciers; each line also carries its CRD from
            // TransformPalierFinancierTOFinancierCorrigeCRD.
            get;
            set;
        }

        /// <summary>
        /// Echéancier Financier corrigé HT
        /// </summary>
        public TL3SimuEcheancier ListPaliersNus {
            // Amounts are the corrected ones times (1 + TauxTVALoyer) plus the per-period file
            // fee; MntTotalEcheancesNues, CalculerTec and the TEG rate read it.
            get;
            set;
        }

        /// <summary>
        /// Echéancier Financier corrigé TAEA HT
        /// </summary>
        public TL3SimuEcheancier ListPaliersNusCorrigesTAEA {
            // Copy of the net schedule holding only price, amount and periods;
            // AjouterMontant_To_PaliersNusCorrigesTAEA raises it so that TauxTaea moves above the
            // TEG. Optimised only for credit.
            get;
            set;
        }

        /// <summary>
        /// Echéancier Financier corrigé avec TVA
        /// </summary>
        public TL3SimuEcheancier ListPaliersApparents {
            // Starts equal to the net schedule; amounts added only here, through
            // AjouterMontant_To_PaliersApparents, show up as MntTotalAssurance.
            get;
            set;
        }
        public Boolean PremierLoyerNonCorrige {
            get;
            set;
        }
        /// <summary>
        /// Becomes true once a non-zero amount is added to the corrected schedule; ListPaliers and
        /// TL3TarificationCorrige then rewrite MyTarif on each read.
        /// </summary>
        public Boolean AjoutCorrectionPalier {
            get;
            set;
        }
        /// <summary>
        /// Set to true by AjouterMontant_To_PaliersNusCorrigesTAEA when it receives a non-zero
        /// amount.
        /// </summary>
        private Boolean AjoutMensADP {
            get;
            set;
        }
        /// <summary>
        /// Number of offered rents, positive only through AjouterNbLoyerOffert and only for a
        /// non-credit product; it also changes which lines CalculerLesTaux keeps for TEG and TAEA.
        /// </summary>
        private Int32 NbLoyerOffert {
            get;
            set;
        }

        /// <summary>
        /// Montant total du loyer offert
        /// </summary>
        public Double MntTotalLoyerOffert {
            // Written only when the corrected schedule has at least three lines: the offered rents
            // valued at the third line's amount with rent VAT.
            get;
            set;
        }
        /// <summary>
        /// Amount subtracted from Demande.MtPremierLoyer and then added to the corrected schedule
        /// lines; zero leaves both untouched.
        /// </summary>
        Double MntaReintegrer {
            get;
            set;
        }
        /// <summary>
        /// Only a positive value is applied; TL3SimuCore resets it to 0 after use so that a rerun
        /// does not lower the rate a second time.
        /// </summary>
        private Double DeltaTaux {
            get;
            set;
        }
        /// <summary>
        /// Rent VAT as a fraction, always used as (1 + TauxTVALoyer): 0.2 turns a 500 rent into
        /// 600.
        /// </summary>
        private Double TauxTVALoyer {
            get;
            set;
        }

        /// <summary>
        /// TauxBareme = suivant le choix du taux d?affichage saisi au niveau de Client :
        /// - EH => TauxBareme = TNP
        /// - EHP => TauxBareme = TEG moyen
        /// - EHPA => TauxBareme = TAEG moyen
        /// </summary>
        public Double TauxBareme {
            // Each constructor that takes a tarification sets it through MemoriserTauxBareme
            // according to Demande.TypeTaux; the two-argument one first presets the average TEG.
            get;
            set;
        }

        /// <summary>
        /// Turns the percent TauxTvaBien into a fraction, 20 giving 0.2; it reads MyTarif.Demande,
        /// so it throws a NullReferenceException while MyTarif is null.
        /// </summary>
        public Double TvaBien { get { return MyTarif.Demande.TauxTvaBien / 100; } }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Leaves MyTarif and all schedules null, so members that read them throw until MyTarif is
        /// set and the schedules are built.
        /// </summary>
        public TL3Simu() {
            PremierLoyerNonCorrige = false;
            AjoutCorrectionPalier = false;
            AjoutMensADP = false;
            NbLoyerOffert = 0;
        }
        /// <summary>
        /// Construit une nouvelle instance de TL3Simu
        /// </summary>
        /// <param name="tarification"></param>
        public TL3Simu(TL3Tarification tarification, Double tauxTVALoyer) {
            TauxTVALoyer = tauxTVALoyer;
            MyTarif = tarification;
            TauxBareme = tarification.GetTegMoyen();
            PremierLoyerNonCorrige = false;
            AjoutCorrectionPalier = false;
            AjoutMensADP = false;
            NbLoyerOffert = 0;
            MntaReintegrer = 0;
            MemoriserTauxBareme();
            TL3SimuCore();
        }
        /// <summary>
        /// Same chain with an amount to reintegrate; a non-zero amount lowers
        /// Demande.MtPremierLoyer of the shared tarification before the schedules are built.
        /// </summary>
        public TL3Simu(TL3Tarification tarification, Double tauxTVALoyer, Double mntaReintegrer) {
            MntaReintegrer = mntaReintegrer;
            TauxTVALoyer = tauxTVALoyer;
            MyTarif = tarification;
            MemoriserTauxBareme();
            TL3SimuCore();
        }
        /// <summary>
        /// Adds a rate delta: when positive, the rate ranges of the shared tarification are lowered
        /// by it before the corrected schedule is built.
        /// </summary>
        public TL3Simu(TL3Tarification tarification, Double tauxTVALoyer, Double mntaReintegrer, Double deltaTaux) {
            MntaReintegrer = mntaReintegrer;
            DeltaTaux = deltaTaux;
            TauxTVALoyer = tauxTVALoyer;
            MyTarif = tarification;
            MemoriserTauxBareme();
            TL3SimuCore();
        }
        /// <summary>
        /// Rebuilds every schedule from MyTarif in pipeline order; each step reads the schedule the
        /// previous one produced, so the calls below depend on their order.
        /// </summary>
        private void TL3SimuCore() {
            // On a rerun, the flag set below keeps the first rent from being lowered twice;
            // Attente structures never lower it.
            if (MntaReintegrer != 0) {
                if (MyTarif.Demande.StructureFinancier != EStructureFinancier.Attente && !PremierLoyerNonCorrige) {
                    MyTarif.Demande.MtPremierLoyer -= MntaReintegrer;
                }
                // Called after the first rent changed and before the financial schedule is built
                // from the tarification.
                MyTarif.SetDonneePalier(0, EDonneePalier.AbattementInteret, 0, 0, EDonneePalier.Montant);
                PremierLoyerNonCorrige = true;
            }
            // Fresh schedule objects on every run, which discards any amounts or fees added
            // earlier through the public Ajouter methods.
            ListPaliersFinanciers = new TL3SimuEcheancier();
            ListPaliersFinanciersCorriges = new TL3SimuEcheancier();
            ListPaliersNus = new TL3SimuEcheancier();
            ListPaliersNusCorrigesTAEA = new TL3SimuEcheancier();
            ListPaliersApparents = new TL3SimuEcheancier();
            ListPaliersFinanciers.Echeancier = CreerEcheancierFinancier(MyTarif, TauxTVALoyer);
            // The delta path builds the financial and corrected schedules itself; resetting
            // DeltaTaux keeps a later rerun from lowering the ranges again, while the lowered
            // ranges stay on MyTarif.
            if (DeltaTaux > 0) {
                AjouterDeltaTaux_To_PaliersFinanciersCorriges(DeltaTaux);
                DeltaTaux = 0;
            }
            else {
                TransformPalierFinancierTOFinancierCorrige();
            }
            TransformPalierFinancierCorrigeTOPalierNu();
            TransformPalierNuTOPalierApparent();
            // Number of periods over which file fees are spread, passed to the fee-aware
            // optimisation for structures other than Attente.
            Int32 FDEtalement = MyTarif.FraisDossier.EtalementCourant;
            if (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente) {
                ListPaliersNus.OptimiserEcheancier();
            }
            else {
                ListPaliersNus.OptimiserEcheancierFD(FDEtalement);
            }
            // The TAEA copy is optimised only for credit; for a lease it keeps the line layout of
            // the net schedule.
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                ListPaliersNusCorrigesTAEA.OptimiserEcheancier();
            }
            if (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente) {
                ListPaliersApparents.OptimiserEcheancier();
            }
            else {
                ListPaliersApparents.OptimiserEcheancierFD(FDEtalement);
            }

        }
        /// <summary>
        /// With any TypeTaux other than these three, TauxBareme keeps its previous value: the
        /// average TEG from the two-argument constructor, 0 from the others.
        /// </summary>
        private void MemoriserTauxBareme() {
            switch (MyTarif.Demande.TypeTaux) {
                case ETypeTaux.Nominal:
                    TauxBareme = MyTarif.GetTauxNominalExact();
                    break;
                case ETypeTaux.TEG:
                    TauxBareme = MyTarif.GetTegMoyen();
                    break;
                case ETypeTaux.TEGA:
                    TauxBareme = MyTarif.GetTaegMoyen();
                    break;
            }

        }

        #endregion Constructors

        #region Traitements
        /// <summary>
        /// Reading this property has side effects: once a correction was added, it rewrites the
        /// target rate, rate type, first rent and rate ranges of MyTarif before returning its
        /// paliers, and each read repeats those writes.
        /// </summary>
        public IList<TL3Palier> ListPaliers {
            get {
                if (AjoutCorrectionPalier) {
                    MyTarif.Taux.TauxCible = TauxTicaMajore;
                    MyTarif.Taux.TypeTaux = ETypeTaux.Nominal;
                    MyTarif.Demande.TypeTaux = ETypeTaux.Nominal;
                    MyTarif.Demande.MtPremierLoyer = ListPaliersFinanciersCorriges.Echeancier[0].Montant;
                    // A single range from 1 to 300 at the corrected rate in percent: a
                    // TauxTicaMajore of 0.045 becomes 4.5.
                    MyTarif.Demande.PlageTaux = new List<TL3PlageTaux>() {
                        new TL3PlageTaux(1, 300, TauxTicaMajore * 100)
                    };
                    MyTarif.SetDonneePalier(0, EDonneePalier.AbattementInteret, 0, 0, EDonneePalier.Montant);
                    return MyTarif.Paliers;
                }
                else {
                    return MyTarif.Paliers;
                }
            }
        }
        /// <summary>
        /// Performs the same writes as ListPaliers, but returns MyTarif itself rather than its
        /// paliers.
        /// </summary>
        public TL3Tarification TL3TarificationCorrige {
            get {
                if (AjoutCorrectionPalier) {
                    MyTarif.Taux.TauxCible = TauxTicaMajore;
                    MyTarif.Taux.TypeTaux = ETypeTaux.Nominal;
                    MyTarif.Demande.TypeTaux = ETypeTaux.Nominal;
                    MyTarif.Demande.MtPremierLoyer = ListPaliersFinanciersCorriges.Echeancier[0].Montant;
                    MyTarif.Demande.PlageTaux = new List<TL3PlageTaux>() { new TL3PlageTaux(1, 300, TauxTicaMajore * 100) };
                    MyTarif.SetDonneePalier(0, EDonneePalier.AbattementInteret, 0, 0, EDonneePalier.Montant);
                    return MyTarif;
                }
                else {
                    return MyTarif;
                }
            }
        }
        /// <summary>
        /// With no pledge fee, or a zero one, returns MyTarif untouched. Otherwise it builds a
        /// second TL3Simu on the same MyTarif with zero rent VAT and no reintegration, adds the fee
        /// to that copy's schedules, and sets MyTarif's target rate and rate type from it.
        /// </summary>
        public TL3Tarification TL3TarificationGage(TL3Frais fraisGage) {
            var tl3Dup = new TL3Simu();
            if (fraisGage == null) {
                return MyTarif;
            }
            if (fraisGage.MtForfaitaire == 0) {
                return MyTarif;
            }
            // Building the copy reruns the full chain on the shared tarification; AjouterFraisGage
            // on it can raise TAR_203 when a limit rate is passed.
            tl3Dup = new TL3Simu(MyTarif, 0, 0);

            tl3Dup.AjouterFraisGage(fraisGage);
            // Target rate read from the copy after the fee was added to it.
            MyTarif.Taux.TauxCible = tl3Dup.TauxTicaMajore;
            MyTarif.Taux.TypeTaux = ETypeTaux.Nominal;
            MyTarif.Demande.TypeTaux = ETypeTaux.Nominal;

            MyTarif.Demande.PlageTaux = new List<TL3PlageTaux>() { new TL3PlageTaux(1, 300, TauxTicaMajore * 100) };
            return MyTarif;
        }
        /// <summary>
        /// Share of the VAT-inclusive price, rounded to six places: 1500 on a 30000 price gives
        /// 0.05. A zero price gives an infinite or NaN double rather than an exception.
        /// </summary>
        private Double MntToPer(Double valeur) { return Math.Round(valeur / PrixAchatTTC, 6); }
        #endregion Traitements

        #region Fonctions

        #region Echéancier CALCULÉ
        /// <summary>
        /// Rebuilds the corrected schedule as TL2Palier rows with CRD from the TICA table, not the
        /// increased TICA used for the stored line CRDs. The table has a row 0 and one row per
        /// period, so the running period count indexes each line's end: for lines of 1 and 36
        /// periods, the first runs from row 0 to row 1 and the second from row 1 to row 37.
        /// </summary>
        public List<TL2Palier> EcheancierFinancier {
            get {
                TL2Palier UnPalier;
                List<TL2Palier> Retour = new List<TL2Palier>();
                double CRD = MyTarif.Paliers[0].GetMtCRDInitial();
                int NbPeriode = 0;
                // First period is interest-free (paid in advance) for every product other than
                // credit.
                List<TL3Decompte> listDecompte = CalculerTableauCRD(ListPaliersFinanciersCorriges, ETypeEcheancier.TICA, MyTarif.Demande.ProduitFinancier != EProduitFinancier.Credit);
                CRD = listDecompte[0].crd;
                foreach (TL3SimuEcheancierLigne ina in ListPaliersFinanciersCorriges.Echeancier) {
                    UnPalier = new TL2Palier();
                    UnPalier.Montant = ina.Montant;
                    UnPalier.NbPeriode = ina.NbPeriode;
                    UnPalier.MtCRDInitial = CRD;
                    NbPeriode += ina.NbPeriode;
                    CRD = listDecompte[NbPeriode].crd;
                    UnPalier.MtCRDFinal = CRD;
                    Retour.Add(UnPalier);
                }
                // For a lease, each line ends on the table's rachatScrivener instead, and the last
                // line ends on the contract's residual value.
                if (MyTarif.Demande.ProduitFinancier != EProduitFinancier.Credit) {
                    int NBper = 0;
                    foreach (TL2Palier paliers in Retour) {
                        NBper += paliers.NbPeriode;
                        paliers.MtCRDFinal = (listDecompte[NBper].rachatScrivener).Round(2);
                    }
                    Retour[Retour.Count - 1].MtCRDFinal = MyTarif.Demande.MtValeurRachat.Round(2);
                }
                return Retour;
            }
        }

        /// <summary>
        /// Counts the periods of the apparent schedule; the line splits made by
        /// AjouterFraisNonLisses and AjouterFraisGage keep this total unchanged.
        /// </summary>
        public int DureeTotale {
            get {
                int iTotalNbper = 0;
                foreach (TL3SimuEcheancierLigne ligne in ListPaliersApparents.Echeancier) {
                    iTotalNbper += ligne.NbPeriode;
                }
                return iTotalNbper;
            }
        }
        #endregion

        #region Montants

        /// <summary>
        /// Price before VAT times (1 + TvaBien): 10000 at 20 percent gives 12000.00.
        /// </summary>
        public Double PrixAchatTTC {
            get {
                //Prix d?achat en mnt HT * 1+tauxTVA
                return Math.Round(MyTarif.Demande.MtPrixAchat * (1 + TvaBien), 2);
            }
        }
        /// <summary>
        ///Retourne le prix d?achat du Bien HT si TVA = 0 => PrixAchatHT et PrixAchatTTC sont les mêmes
        /// </summary>
        public Double PrixAchatHT {
            get {
                return Math.Round(MyTarif.Demande.MtPrixAchat, 2);
            }
        }

        /// <summary>
        /// Montant de l?apport TTC
        /// </summary>
        public Double MntApportTTC {
            // Credit takes the stated down payment; other products count the first apparent rent
            // plus the deposit as the upfront payment, for instance 3000 + 1000 = 4000.
            get {
                if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                    return Math.Round(MyTarif.Demande.MtApport, 2);
                } else {
                    return Math.Round(Mnt1erLoyerTTC + MntDepot, 2);
                }
            }
        }

        /// <summary>
        /// Not rounded itself, but both operands are already rounded to cents.
        /// </summary>
        public double MntCapitalTTC {
            get {
                return PrixAchatTTC - MntApportTTC;
            }
        }

        /// <summary>
        /// Montant du résidu
        /// </summary>
        public Double MntVrTTC {
            get {
                return Math.Round(MyTarif.Demande.MtValeurRachat * (1 + TvaBien), 2);
            }
        }
        /// <summary>
        /// Montant du résidu
        /// </summary>
        public Double MntVrHT {
            get {
                return Math.Round(MyTarif.Demande.MtValeurRachat, 2);
            }
        }
        /// <summary>
        /// Montant du dépot
        /// </summary>
        public Double MntDepot {
            get {
                return Math.Round(MyTarif.Demande.MtDepot, 2);
            }
        }
        /// <summary>
        /// Premier loyer TTC
        /// </summary>
        public Double Mnt1erLoyerTTC {
            get {
                return Math.Round(ListPaliersApparents.Echeancier[0].Montant, 2);
            }
        }

        /// <summary>
        /// Dernier loyer du tableau d?échéances
        /// </summary>
        public Double MntEcheanceFacade {
            get {
                return ListPaliersApparents.Echeancier[ListPaliersApparents.Echeancier.Count - 1].Montant;
            }
        }
        /// <summary>
        /// Montant total des échéances (corrigées et optimisées)
        /// </summary>
        public double MntTotalEcheancesNues {
            // Sums periods × amount over the net lines, then takes off the file fees that
            // TransformPalierFinancierCorrigeTOPalierNu folded into them: 36 × 410 = 14760, less
            // 360 of fees, gives 14400.
            get {
                double Retour = 0;
                foreach (TL3SimuEcheancierLigne Ligne in ListPaliersNus.Echeancier) {
                    Retour += Ligne.NbPeriode * Ligne.Montant;
                }
                Retour = Retour - MontantTotalFD;
                return Math.Round(Retour, 2);
            }
        }

        public Double MntCoutTotalApparent {
            get {
                // Apparent rents, plus the file fees taken back in, plus the residual value with
                // asset VAT; the inner rounding already fixes the cents.
                return Math.Round(Math.Round((MntTotalEcheancesApparentes + MontantTotalFD + MntVrTTC), 2), 2);
            }
        }
        /// <summary>
        /// Montant total des échéances (corrigées et optimisées)
        /// </summary>
        public Double MntTotalEcheancesApparentes {
            get {
                Double Retour = 0;
                foreach (TL3SimuEcheancierLigne Ligne in ListPaliersApparents.Echeancier) {
                    Retour += Ligne.NbPeriode * Ligne.Montant;
                }
                Retour = Retour - MontantTotalFD;
                return Math.Round(Retour, 2);
            }
        }
        /// <summary>
        /// Total file fees with rent VAT, rounded to MyTarif's amount precision; MontantTotalFDHT
        /// below is the same figure without VAT.
        /// </summary>
        public Double MontantTotalFD {
            get {
                return MathExt.Round(MyTarif.FraisDossier.GetMontantTotal() * (1 + TauxTVALoyer), MyTarif.PrecisionArrondiMnt);
            }
        }
        public Double MontantTotalFDHT {
            get {
                return MathExt.Round(MyTarif.FraisDossier.GetMontantTotal(), MyTarif.PrecisionArrondiMnt);
            }
        }
        /// <summary>
        /// Coût total hors assurance
        /// </summary>
        public Double MntCoutTotalNu {
            // Apparent total cost less insurance, that is the cost the net schedule implies.
            get {
                return MntCoutTotalApparent - MntTotalAssurance;
            }
        }
        /// <summary>
        /// Montant total des intérêts TTC
        /// </summary>
        public double MntTotalInteret {
            // Returns 0 when there is no tarification or request. For credit, net rents less
            // financed capital: 12600 − 12000 = 600. For other products, net rents plus residual
            // value less price, both taken before asset VAT.
            get {
                if (MyTarif == null) { return 0; }
                if (MyTarif.Demande == null) { return 0; }
                if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                    return Math.Round(MntTotalEcheancesNues - MntCapitalTTC, 2);
                } else {
                    return Math.Round(MntTotalEcheancesNues + MntVrHT - PrixAchatHT, 2);
                }
            }
        }
        /// <summary>
        /// Retourne le nombre de loyer offert effectif dans le produit financier
        /// </summary>
        public Int32 NbLoyerOffertEffectif {
            get {
                return NbLoyerOffert;
            }
        }
        /// <summary>
        /// Assurance Souscrite
        /// </summary>
        public Boolean AssuranceSouscrite {
            // True only when the apparent rents exceed the net ones after rounding.
            get { return MntTotalAssurance > 0; }
        }
        /// <summary>
        /// Montant total Assurance
        /// </summary>
        public Double MntTotalAssurance {
            // Gap between apparent and net rent totals; both subtract the same fees, so the fees
            // cancel and what remains is what was added to the apparent schedule alone.
            get { return Math.Round(MntTotalEcheancesApparentes - MntTotalEcheancesNues, 2); }
        }
        public double MntCoutTotalFinancementNu {
            get {
                return Math.Round(MntCoutTotalFinancement - MntTotalAssurance, 2);
            }

        }
        /// <summary>
        /// Adds back the insurance removed in MntCoutTotalFinancementNu, so it matches
        /// MntCoutTotalFinancement up to rounding.
        /// </summary>
        public double MntCoutTotalFinancementApparent {
            get {
                return Math.Round(MntCoutTotalFinancementNu + MntTotalAssurance, 2);
            }
        }
        public double MntCoutTotalFinancement {
            get {
                if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                    return Math.Round(MntCoutTotalApparent - PrixAchatTTC + MntApportTTC, 2);
                }
                else {
                    return Math.Round(MntCoutTotalApparent - PrixAchatTTC, 2);
                }
            }
        }
        public double MntCoutTotalFinancementNuHT {
            get {
                // Removes rent VAT: 1200 at 0.2 gives 1000.
                return Math.Round(MntCoutTotalFinancementNu / (1 + TauxTVALoyer), 2);
            }
        }
        #endregion

        #region Taux
        /// <summary>
        /// Taux nominal périodique moyen en %
        /// </summary>
        public Double TauxPeriode {
            // Average periodic rate from MyTarif, turned from percent into a fraction with four
            // decimals; TauxPeriode100 below keeps it in percent with two.
            get {
                return Math.Round(MyTarif.GetTauxPeriodeMoyen() / 100, 4);
            }
        }
        public Double TauxPeriode100 {
            get {
                return Math.Round(MyTarif.GetTauxPeriodeMoyen(), 2);
            }
        }
        public Double TauxNominal {
            get {
                // Rounds the percent to MyTarif's rate precision first, then converts it to a
                // fraction; CalculerLesTaux and CalculerTec use it × 100 as the starting point of
                // their search.
                return Math.Round(MathExt.Round(MyTarif.GetTauxNominalMoyen(), MyTarif.PrecisionArrondiTaux) / 100, 4);
            }
        }
        public Double Taeg {
            get {
                // Compounds the TEG monthly whatever the periodicity: 0.06 gives 1.005^12 − 1 =
                // 0.0617.
                return Math.Round(Math.Pow(1 + TauxTeg / 12, 12) - 1, 4);
            }
        }
        public Double Taeg100 {
            get {
                Double taeg = Math.Pow(1 + TauxTeg / 12, 12) - 1;
                return Math.Round(taeg * 100, 2);
            }
        }
        public Double TauxTeg {
            get {
                // The TEG is solved on the net schedule with rent VAT removed.
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TEG), 6);
            }
        }
        public Double TauxTeg100 {
            get {
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TEG) * 100, 4);
            }
        }
        public Double TauxEquivalentCredit {
            get {
                // Each read reruns the search in CalculerTec.
                return CalculerTec();
            }
        }
        public Double TauxTica {
            get {
                // TICA uses the financial schedule before any correction; TauxTicaMajore below
                // uses the corrected one, and the two differ once offered rents or a reintegrated
                // amount are applied.
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TICA), 6);
            }
        }
        public Double TauxTica100 {
            get {
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TICA) * 100, 4);
            }
        }
        public Double TauxTicaMajore {
            get {
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TICA_Majore), 6);
            }
        }
        public Double TauxTicaMajore100 {
            get {
                return Math.Round(CalculerLesTaux(ETypeEcheancier.TICA_Majore) * 100, 4);
            }
        }
        public Double TauxTaea {
            get {
                Double Taea = CalculerLesTaux(ETypeEcheancier.TAEA);
                Double TauxTeg = CalculerLesTaux(ETypeEcheancier.TEG);
                // Extra yearly cost of the TAEA schedule over the TEG, both compounded monthly:
                // 0.066 and 0.06 give 0.068034 − 0.061678 = 0.006356.
                return Math.Round((Math.Pow(1 + Taea / 12, 12) - 1) - (Math.Pow(1 + TauxTeg / 12, 12) - 1), 6);
            }
        }
        public Double TauxTaea100 {
            get {
                // Percent with three decimals: 0.006356 becomes 0.636.
                return Math.Round(TauxTaea * 100, 3);
            }
        }
        #endregion

        #region PerCentiemes
        public Double PerApportTTC {
            get { return MntToPer(MntApportTTC); }
        }
        public Double PerCapitalTTC {
            get { return MntToPer(MntCapitalTTC); }
        }
        public Double PerVrTTC {
            get { return MntToPer(MntVrTTC); }
        }
        public Double PerDepot {
            get { return MntToPer(MntDepot); }
        }
        public Double Per1erLoyerTTC {
            get { return MntToPer(Mnt1erLoyerTTC); }
        }
        public Double PerEcheanceFacade {
            // Not divided by the price here; PerEch comes from the line itself.
            get { return (ListPaliersApparents.Echeancier[ListPaliersApparents.Echeancier.Count - 1].PerEch); }
        }
        public Double PerTotalEcheancesNues {
            get { return MntToPer(MntTotalEcheancesNues); }
        }
        public Double PerCoutTotalApparent {
            get { return MntToPer(MntCoutTotalApparent); }
        }
        public Double PerTotalEcheancesApparentes {
            get { return MntToPer(MntTotalEcheancesApparentes); }
        }
        public Double PerTotalAssurance {
            get { return MntToPer(MntTotalAssurance); }
        }
        public Double PerCoutTotalNu {
            get { return MntToPer(MntCoutTotalNu); }
        }
        #endregion

        #region Méthodes AUXILIAIRES
        /// <summary>
        /// Méthode permettant de créér l'ECHEANCIER financier
        /// </summary>
        /// <returns></returns>
        private List<TL3SimuEcheancierLigne> CreerEcheancierFinancier(TL3Tarification tarification, Double tauxTVALoyer) {
            // Schedule built by TL3Echeancier from the tarification; an empty one is rejected with
            // TAR_209.
            TL3Echeancier echeancier = new TL3Echeancier(tarification);
            List<TL3SimuEcheancierLigne> paliersFinanciers = new List<TL3SimuEcheancierLigne>();

            if (echeancier.Paliers.Count() == 0) {
                throw new FinancierException("TAR_209", ENiveauGravite.Error);
            }

            TL3SimuEcheancierLigne Ligne;
            // Each line keeps the index of the tarification tier it belongs to (-1 for the first
            // rent of a lease), so that the optimisation never merges two tiers.
            int indexPalier = -1;
            // Cumulative period at which the current tier ends. Credit starts at 0; a lease starts
            // at 1, so its first rent sits outside every tier and keeps index -1.
            int finPalier = tarification.Demande.ProduitFinancier == EProduitFinancier.Credit ? 0 : 1;
            int nbPeriode = 0;
            foreach (TL2Palier Pal in echeancier.Paliers) {
                Ligne = new TL3SimuEcheancierLigne(tarification.Demande.MtPrixAchat, (Pal.Montant).Round(2), Pal.NbPeriode);
                nbPeriode += Pal.NbPeriode;
                // Moves to the next tier while the periods counted so far pass its end, never
                // beyond the last tier. A lease with tiers of 24 and 12 and lines of 1, 24 and 12:
                // 1 keeps -1; 25 moves to tier 0, which ends at 25; 37 moves to tier 1, which ends
                // at 37.
                while (nbPeriode > finPalier && indexPalier + 1 < tarification.UniteTarification.Paliers.Count) {
                    indexPalier++;
                    finPalier += tarification.UniteTarification.Paliers[indexPalier].NbPeriode;
                }
                Ligne.IndexPalier = indexPalier;
                paliersFinanciers.Add(Ligne);
            }
            return paliersFinanciers;
        }
        /// <summary>
        /// Méthode permettant de construire l'ECHEANCIER financier CORRIGE
        /// </summary>
        private void TransformPalierFinancierTOFinancierCorrige() {
            // New line objects, so the corrections below do not alter ListPaliersFinanciers, which
            // TICA still reads.
            ListPaliersFinanciersCorriges.Echeancier = new List<TL3SimuEcheancierLigne>();
            TL3SimuEcheancierLigne ligneTmp;
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersFinanciers.Echeancier) {
                ligneTmp = new TL3SimuEcheancierLigne(ligne.MntPrixAchat, ligne.Montant, ligne.NbPeriode);
                ligneTmp.IndexPalier = ligne.IndexPalier;
                ListPaliersFinanciersCorriges.Echeancier.Add(ligneTmp);
            }
            /**
             * Ajout du loyer offert
             */
            if (NbLoyerOffert > 0) {
                // Runs before the reintegrated amount below, which then applies to the reshaped
                // line list.
                AjouterLoyerOffert_To_PaliersFinanciersCorriges(NbLoyerOffert);
            }
            /**
             * Intégration du Montant à réintégrer
             */
            if (MntaReintegrer != 0) {
                AjouterMontant_To_PaliersFinanciersCorriges(MntaReintegrer);
            }
            /**
             * Calcul Crd pour chaque ligne Financière corrigée
             */
            TransformPalierFinancierTOFinancierCorrigeCRD();

            // TAR_210 when no corrected line is left.
            if (ListPaliersFinanciersCorriges.Echeancier.Count() == 0) {
                throw new FinancierException("TAR_210", ENiveauGravite.Error);
            }
        }
        /// <summary>
        /// Fonction permettant de calculer le CRD Financier Corrigé
        /// </summary>
        private void TransformPalierFinancierTOFinancierCorrigeCRD() {
            // This starting value is replaced by row 0 of the table built just below.
            double CRD = MyTarif.Paliers[0].GetMtCRDInitial();
            int NbPeriode = 0;

            // Annual increased TICA divided by 12, stored on each line as its periodic rate.
            Double tauxPeriode = (TauxTicaMajore) / (12);
            // The table uses the increased TICA of this same corrected schedule, with an
            // interest-free first period for non-credit products.
            List<TL3Decompte> ListDecompte = CalculerTableauCRD(ListPaliersFinanciersCorriges, ETypeEcheancier.TICA_Majore, MyTarif.Demande.ProduitFinancier != EProduitFinancier.Credit);

            CRD = ListDecompte[0].crd;

            // The row index is the running period count, so each line's final CRD is the row
            // reached after its last period.
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersFinanciersCorriges.Echeancier) {
                ligne.MtCRDInitial = CRD;
                NbPeriode += ligne.NbPeriode;
                CRD = ListDecompte[NbPeriode].crd;
                ligne.MtCRDFinal = CRD;
                ligne.TauxPeriode = tauxPeriode;
            }
            // Dans le cas de la location le CRD final de chaque palier est égal au rachat scrivener pour le calcul APF
            if (MyTarif.Demande.ProduitFinancier != EProduitFinancier.Credit) {
                int NBper = 0;
                foreach (TL3SimuEcheancierLigne paliers in ListPaliersFinanciersCorriges.Echeancier) {
                    NBper += paliers.NbPeriode;
                    paliers.MtCRDFinal = (ListDecompte[NBper].rachatScrivener).Round(2);
                }
                ListPaliersFinanciersCorriges.Echeancier[ListPaliersFinanciersCorriges.Echeancier.Count - 1].MtCRDFinal = MyTarif.Demande.MtValeurRachat.Round(2);
            }
        }

        /// <summary>
        /// Méthode permettant de transformer un ECHEANCIER financier Corrigé en ECHEANCIER financier NU   
        /// </summary>
        private void TransformPalierFinancierCorrigeTOPalierNu() {
            // Both net lists start empty and are refilled from the corrected schedule; the TAEA
            // copy is taken only after the fees are added, so it includes them.
            ListPaliersNus.Echeancier = new List<TL3SimuEcheancierLigne>();
            ListPaliersNusCorrigesTAEA.Echeancier = new List<TL3SimuEcheancierLigne>();
            TL3SimuEcheancierLigne ligneTmp;
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersFinanciersCorriges.Echeancier) {
                ligneTmp = new TL3SimuEcheancierLigne(ligne.MntPrixAchat, ligne.Montant, ligne.NbPeriode);
                // Adds rent VAT and rounds to cents: 512.35 × 1.2 = 614.82.
                ligneTmp.Montant = Math.Round(ligneTmp.Montant * (1 + TauxTVALoyer), 2);
                ligneTmp.MntPrixAchat = ligneTmp.MntPrixAchat * (1 + TauxTVALoyer);
                ligneTmp.MtCRDInitial = ligne.MtCRDInitial;
                ligneTmp.MtCRDFinal = ligne.MtCRDFinal;
                ligneTmp.TauxPeriode = ligne.TauxPeriode;
                ligneTmp.IndexPalier = ligne.IndexPalier;
                ListPaliersNus.Echeancier.Add(ligneTmp);
            }
            //Intégration des frais
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                ListPaliersNus.Echeancier[0].Montant += Math.Round(MyTarif.FraisDossier.GetMontantPeriode(), 2);
            } else {
                int indexFrais = (ListPaliersNus.Echeancier[1].Montant == 0) ? 2 : 1;
                ListPaliersNus.Echeancier[indexFrais].Montant += Math.Round(MyTarif.FraisDossier.GetMontantPeriode() * (1 + TauxTVALoyer), 2);
            }

            // The TAEA copy keeps only price, amount and periods, not CRD, rate or tier index.
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersNus.Echeancier) {
                ligneTmp = new TL3SimuEcheancierLigne(ligne.MntPrixAchat, ligne.Montant, ligne.NbPeriode);
                ListPaliersNusCorrigesTAEA.Echeancier.Add(ligneTmp);
            }
        }
        /// <summary>
        /// Méthode permettant de transformer un ECHEANCIER financier NU en ECHEANCIER financier APPARENT
        /// </summary>
        private void TransformPalierNuTOPalierApparent() {
            // The apparent schedule starts as an exact copy of the net one.
            ListPaliersApparents.Echeancier = new List<TL3SimuEcheancierLigne>();
            TL3SimuEcheancierLigne ligneTmp;
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersNus.Echeancier) {
                ligneTmp = new TL3SimuEcheancierLigne(ligne.MntPrixAchat, ligne.Montant, ligne.NbPeriode);
                ligneTmp.MtCRDInitial = ligne.MtCRDInitial;
                ligneTmp.MtCRDFinal = ligne.MtCRDFinal;
                ligneTmp.TauxPeriode = ligne.TauxPeriode;
                ligneTmp.IndexPalier = ligne.IndexPalier;
                ListPaliersApparents.Echeancier.Add(ligneTmp);
            }
        }
        /// <summary>
        /// Methode permettant d'ajouter un loyer offert à l'échéancier financier corrigé en fonction de nbLoyerOffert.
        /// </summary>
        /// <param name="nbLoyerOffert">Nombre de Loyer Offert</param>
        private void AjouterLoyerOffert_To_PaliersFinanciersCorriges(Int32 nbLoyerOffert) {
            List<TL3SimuEcheancierLigne> echeancierCorrigeLoyerOffert = new List<TL3SimuEcheancierLigne>();
            TL3SimuEcheancierLigne ligne;
            int idx = 0;
            foreach (TL3SimuEcheancierLigne ligneCorrigee in ListPaliersFinanciersCorriges.Echeancier) {
                switch (idx) {
                    case 0:
                        echeancierCorrigeLoyerOffert.Add(ligneCorrigee);
                        // Reads the NbLoyerOffert property rather than the parameter; the only
                        // call passes that same value.
                        ligne = new TL3SimuEcheancierLigne(ligneCorrigee.MntPrixAchat, 0, NbLoyerOffert);
                        echeancierCorrigeLoyerOffert.Add(ligne);
                        break;
                    case 2:
                        ligne = new TL3SimuEcheancierLigne(ligneCorrigee.MntPrixAchat, ligneCorrigee.Montant, ligneCorrigee.NbPeriode - NbLoyerOffert);
                        ligne.IndexPalier = ligneCorrigee.IndexPalier;
                        echeancierCorrigeLoyerOffert.Add(ligne);
                        MntTotalLoyerOffert = Math.Round(NbLoyerOffert * ligneCorrigee.Montant * (1 + TauxTVALoyer), 2);
                        break;
                    default:
                        echeancierCorrigeLoyerOffert.Add(ligneCorrigee);
                        break;
                }
                idx++;
            }
            ListPaliersFinanciersCorriges.Echeancier = echeancierCorrigeLoyerOffert;
            // The rate is solved on the new list, and a negative result raises TAR_208.
            Double taux = CalculerLesTaux(ETypeEcheancier.TICA_Majore);
            if (taux < 0) {
                throw new FinancierException("TAR_208", ENiveauGravite.Error);
            }
        }

        /// <summary>
        /// Méthode permettant d'additionner un montant donné à chaque échéance ayant le même MPA pour l?Echeancier financier corrigé
        /// Afin de corriger l?erreur du premier loyer du calcul APF
        ///  </summary>
        /// <param name="montant">Montant à ajouter</param>
        private void AjouterMontant_To_PaliersFinanciersCorriges(Double montant) {
            if (montant != 0) {
                AjoutCorrectionPalier = true;
            }
            int idx = 0;
            foreach (TL3SimuEcheancierLigne palier in ListPaliersFinanciersCorriges.Echeancier) {
                if (idx > 0 || PremierLoyerNonCorrige) {
                    palier.Montant = palier.Montant + montant;
                }
                palier.Montant = Math.Round(palier.Montant, 2);
                idx++;
            }

        }

        /// <summary>
        /// Méthode permettant d'ajouter un delta de Taux en fonction de deltaTaux.
        /// </summary>
        /// <param name="deltaTaux">Montant du delta taux saisi au niveau de Client</param>
        private void AjouterDeltaTaux_To_PaliersFinanciersCorriges(Double deltaTaux) {
            Double taux = 0;
            var typeTaux = MyTarif.Demande.TypeTaux;
            switch (typeTaux) {
                //En fonction du type de taux d?affichage choisit dans l?objet Client, je retire le delta_taux au taux bareme corrigé :
                case ETypeTaux.Nominal:
                    //le taux Bareme à utiliser est le taux nominal moyen
                    taux = MyTarif.GetTauxNominalMoyen() - deltaTaux;
                    break;
                case ETypeTaux.TEG:
                    //le taux Bareme à utiliser est le taux TEG moyen
                    taux = MyTarif.GetTegMoyen() - deltaTaux;
                    break;
                case ETypeTaux.TEGA:
                    //le taux Bareme à utiliser est le taux TAEG moyen
                    taux = MyTarif.GetTaegMoyen() - deltaTaux;
                    break;
            }
            // Every rate range of the shared request gets the same lowered rate, in the scale of
            // MyTarif's average rates: an average of 5.2 with a delta of 0.3 sets each range to
            // 4.9. The change stays on MyTarif.
            for (int i = 0; i < MyTarif.Demande.PlageTaux.Count(); i++) {
                MyTarif.Demande.PlageTaux[i].Taux = taux;
            }
            // Recalcul de paliers
            MyTarif.SetDonneePalier(0, EDonneePalier.AbattementInteret, 0, 0, EDonneePalier.Montant);
            // The financial and corrected schedules are rebuilt from the new ranges; TL3SimuCore
            // then continues with the net and apparent steps.
            ListPaliersFinanciers.Echeancier = CreerEcheancierFinancier(MyTarif, TauxTVALoyer); // Échéancier financier
            TransformPalierFinancierTOFinancierCorrige();

        }

        /// <summary>
        /// Méthode permettant d?additionner un montant donné à chaque échéance ayant le même MPA pour l?Echeancier Apparent
        /// Cas TL3 Crédit, Ajout de l'assurance
        /// </summary>
        /// <param name="montant"></param>
        public void AjouterMontant_To_PaliersApparents(double montant) {
            foreach (TL3SimuEcheancierLigne palier in ListPaliersApparents.Echeancier) {
                palier.Montant = palier.Montant + montant;
                palier.Montant = Math.Round(palier.Montant, 2);
            }
        }
        /// <summary>
        /// Méthode permettant d?ajouter les frais non lissés aux paliers appropriés. (Gage dans TL3Credit par exemple)
        /// </summary>
        /// <param name="indPalier">Index dans la liste des paliers</param>
        /// <param name="mntFrais">Montant du frais</param>
        /// <param name="nbPeriode">Nombre de périodes</param>
        public void AjouterFraisNonLisses(int indPalier, double mntFrais, int nbPeriode) {
            // Splits line indPalier in each of the three schedules: a new line of nbPeriode
            // periods, at that line's amount plus the fee, goes before it, and the original keeps
            // the remaining periods. 36 × 300 with a fee of 50 over 1 period becomes 1 × 350 then
            // 35 × 300. indPalier must be a valid index in all three lists.
            if (mntFrais == 0) {
                return;
            }
            //Crée la nouvelle ligne
            TL3SimuEcheancierLigne ligneNew;
            // 1 ===================================Ajout à ListPaliersNus
            ligneNew = new TL3SimuEcheancierLigne(MyTarif.Demande.MtPrixAchat, mntFrais + ListPaliersNus.Echeancier[indPalier].Montant, nbPeriode);
            ListPaliersNus.Echeancier[indPalier].NbPeriode -= nbPeriode; //enlève la période à l?actuelle
            ListPaliersNus.Echeancier.Insert(indPalier, ligneNew);

            // 2 ===================================Ajout à ListPaliersNusCorrigesTAEA
            ListPaliersNusCorrigesTAEA.Echeancier[indPalier].NbPeriode -= nbPeriode; //enlève la période à l?actuelle
            // The TAEA schedule receives its own copy of the net line.
            ListPaliersNusCorrigesTAEA.Echeancier.Insert(indPalier, new TL3SimuEcheancierLigne(ligneNew.MntPrixAchat, ligneNew.Montant, ligneNew.NbPeriode));

            // 3 ===================================Ajout à ListPaliersApparents
            ligneNew = new TL3SimuEcheancierLigne(MyTarif.Demande.MtPrixAchat, mntFrais + ListPaliersApparents.Echeancier[indPalier].Montant, nbPeriode);
            ListPaliersApparents.Echeancier[indPalier].NbPeriode -= nbPeriode; //enlève la période à l?actuelle
            ListPaliersApparents.Echeancier.Insert(indPalier, ligneNew);
        }

        /// <summary>
        /// Méthode permettant d?ajouter un montant au Echeancier financier corrigé et NUS TAEA THT.
        /// </summary>
        /// <param name="montant">Montant à ajouter</param>
        public void AjouterMontant_To_PaliersNusCorrigesTAEA(Double montant) {
            // Raises every TAEA line; among the members here only the TAEA rate reads this
            // schedule, so this moves TauxTaea without touching the amounts or the TEG.
            if (montant != 0) {
                AjoutMensADP = true;
            }
            int idx = 0;
            foreach (TL3SimuEcheancierLigne palier in ListPaliersNusCorrigesTAEA.Echeancier) {
                palier.Montant = palier.Montant + montant;
                palier.Montant = Math.Round(palier.Montant, 2);
                idx++;
            }
        }

        /// <summary>
        /// Méthode permettant d?ajouter un frais de Gage aux échéanciers de tarification
        /// </summary>
        /// <param name="frais"></param>
        public void AjouterFraisGage(TL3Frais frais) {
            // Contrôle d'entrée, (Si null, valeurs à 0, pas location mieux d'aller à la fin et retourner)
            if (frais == null) { return; }
            if (frais.MtForfaitaire == 0) { return; }
            // Credit only; for a lease, or a missing or zero fee, nothing changes.
            if (MyTarif.Demande.ProduitFinancier != EProduitFinancier.Credit) { return; }

            Double tauxBareme = TauxTica100;
            if (ListPaliersNus.Echeancier.Count >= 1) {
                //Ajout de la liaison des frais et des palier selon l'étalement si différent
                if (ListPaliersNus.Echeancier[0].NbPeriode != frais.Etalement) {
                    int i = ListPaliersNus.Echeancier.Count;
                    var ligneTmp = new TL3SimuEcheancierLigne(ListPaliersNus.Echeancier[i - 1].MntPrixAchat, ListPaliersNus.Echeancier[i - 1].Montant, ListPaliersNus.Echeancier[i - 1].NbPeriode);
                    ListPaliersNus.Echeancier.Add(ligneTmp);
                    // Only amount and periods move; CRD, rate and tier index stay with their
                    // slots.
                    for (; i > 0; i--) {
                        ListPaliersNus.Echeancier[i].Montant = ListPaliersNus.Echeancier[i - 1].Montant;
                        ListPaliersNus.Echeancier[i].NbPeriode = ListPaliersNus.Echeancier[i - 1].NbPeriode;
                    }
                    ListPaliersNus.Echeancier[0].NbPeriode = frais.Etalement;
                    ListPaliersNus.Echeancier[1].NbPeriode -= frais.Etalement;
                }
                if (ListPaliersNusCorrigesTAEA.Echeancier[0].NbPeriode != frais.Etalement) {
                    int i = ListPaliersNusCorrigesTAEA.Echeancier.Count;
                    var ligneTmp = new TL3SimuEcheancierLigne(ListPaliersNusCorrigesTAEA.Echeancier[i - 1].MntPrixAchat, ListPaliersNusCorrigesTAEA.Echeancier[i - 1].Montant, ListPaliersNusCorrigesTAEA.Echeancier[i - 1].NbPeriode);
                    ListPaliersNusCorrigesTAEA.Echeancier.Add(ligneTmp);
                    for (; i > 0; i--) {
                        ListPaliersNusCorrigesTAEA.Echeancier[i].Montant = ListPaliersNusCorrigesTAEA.Echeancier[i - 1].Montant;
                        ListPaliersNusCorrigesTAEA.Echeancier[i].NbPeriode = ListPaliersNusCorrigesTAEA.Echeancier[i - 1].NbPeriode;
                    }
                    ListPaliersNusCorrigesTAEA.Echeancier[0].NbPeriode = frais.Etalement;
                    ListPaliersNusCorrigesTAEA.Echeancier[1].NbPeriode -= frais.Etalement;
                }
                if (ListPaliersApparents.Echeancier[0].NbPeriode != frais.Etalement) {
                    int i = ListPaliersApparents.Echeancier.Count;
                    var ligneTmp = new TL3SimuEcheancierLigne(ListPaliersApparents.Echeancier[i - 1].MntPrixAchat, ListPaliersApparents.Echeancier[i - 1].Montant, ListPaliersApparents.Echeancier[i - 1].NbPeriode);
                    ListPaliersApparents.Echeancier.Add(ligneTmp);
                    for (; i > 0; i--) {
                        ListPaliersApparents.Echeancier[i].Montant = ListPaliersApparents.Echeancier[i - 1].Montant;
                        ListPaliersApparents.Echeancier[i].NbPeriode = ListPaliersApparents.Echeancier[i - 1].NbPeriode;
                    }
                    ListPaliersApparents.Echeancier[0].NbPeriode = frais.Etalement;
                    ListPaliersApparents.Echeancier[1].NbPeriode -= frais.Etalement;
                }
                //Montant frais dans les palier correspondant
                ListPaliersNus.Echeancier[0].Montant += frais.MtForfaitaire;
                ListPaliersNusCorrigesTAEA.Echeancier[0].Montant += frais.MtForfaitaire;
                ListPaliersApparents.Echeancier[0].Montant += frais.MtForfaitaire;
                // Contrôle d'entrée si taux Limite
                if (MyTarif.Demande.TauxLimite != null && MyTarif.Demande.TauxLimite.Count == 2) {
                    if (MyTarif.Demande.TauxLimite[1].TypeTaux == ETypeTaux.TEG && TauxTeg100 > MyTarif.Demande.TauxLimite[1].TauxCible) {
                        throw new FinancierException("TAR_203", ENiveauGravite.Error);
                    }
                    if (MyTarif.Demande.TauxLimite[1].TypeTaux == ETypeTaux.TEGA && Taeg100 > MyTarif.Demande.TauxLimite[1].TauxCible) {
                        throw new FinancierException("TAR_203", ENiveauGravite.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer le nombre de loyer offert
        /// </summary>
        /// <param name="nbLoyerOffert">nombre de loyer offert</param>
        public void AjouterNbLoyerOffert(Int32 nbLoyerOffert) {
            // Zero returns at once; credit raises TAR_206 before a negative count can raise
            // TAR_207.
            if (nbLoyerOffert == 0) {
                return;
            }
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                throw new FinancierException("TAR_206", ENiveauGravite.Error);
            }
            if (nbLoyerOffert < 0) {
                throw new FinancierException("TAR_207", ENiveauGravite.Error);
            } else {
                NbLoyerOffert = nbLoyerOffert;
                // Reruns the whole chain, replacing every schedule, so amounts added before this
                // call are dropped.
                TL3SimuCore();
            }
        }

        /// <summary>
        /// Calcul du taux TEC en fonction d'un échéancier Nus.
        /// </summary>
        /// <returns></returns>
        private Double CalculerTec() {
            Double tauxPeriodeTEG = MyTarif.GetTegMoyen();
            List<TL2Palier> paliersTemp = new List<TL2Palier>();
            int report = MyTarif.Demande.Report;
            //Construit
            int NBper = 0;
            int tiret = 0;
            TL2Palier palTemp;
            paliersTemp = new List<TL2Palier>();
            foreach (TL3SimuEcheancierLigne ligne in ListPaliersNus.Echeancier) {
                if (tiret > 0) {
                    palTemp = new TL2Palier();
                    palTemp.Montant = ligne.Montant;
                    palTemp.NbPeriode = ligne.NbPeriode;
                    paliersTemp.Add(palTemp);
                    NBper += ligne.NbPeriode;
                }
                tiret++;
            }
            // TL2Echeancier searches the rate from TauxNominal in percent against the price with
            // asset VAT less the down payment; the percent result becomes a fraction rounded to
            // PrecisionArrondiTaux + 2 places, so a precision of 2 keeps 4 decimals.
            return (new TL2Echeancier(paliersTemp, MyTarif.Demande.Periodicite, MyTarif.Demande.ProduitFinancier).CalculerTaux(TauxNominal * 100,
                MyTarif.Demande.MtPrixAchat * (1 + TvaBien) - MyTarif.Demande.MtApport, 0) / 100).Round(MyTarif.PrecisionArrondiTaux + 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Méthode permettant de calculer le taux du palier dont le Nus est corrigé
        /// </summary>
        /// <param name="typeEcheancier">Type de l'échéance désiré</param>
        /// <returns></returns>
        private Double CalculerLesTaux(ETypeEcheancier typeEcheancier) {
            double tauxNominalMoyen = MyTarif.GetTauxNominalMoyen();

            //Contruction de l'échéancier en fonction de typeEcheancier
            List<TL2Palier> paliersTemp;
            TL2Palier palTemp;
            Double mtPrixAchat;
            // Capital the schedule must repay: price less down payment for credit; for other
            // products, price less the corrected first rent and the deposit, since the first rent
            // is left out of the lines below.
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                mtPrixAchat = MyTarif.Demande.MtPrixAchat - MyTarif.Demande.MtApport;
            } else {
                mtPrixAchat = MyTarif.Demande.MtPrixAchat - ListPaliersFinanciersCorriges.Echeancier[0].Montant - MyTarif.Demande.MtDepot;
            }
            paliersTemp = new List<TL2Palier>();
            int NBper = 0;
            int tiret = 0;
            paliersTemp = new List<TL2Palier>();
            // Each type reads a different schedule: TICA the financial one, TICA_Majore the
            // corrected one, TEG the net one and TAEA its copy; the two net ones are divided by (1
            // + TauxTVALoyer) to remove rent VAT. Any other type leaves the list empty.
            switch (typeEcheancier) {
                case ETypeEcheancier.TICA:
                    foreach (TL3SimuEcheancierLigne ligne in ListPaliersFinanciers.Echeancier) {
                        if (tiret != 0 || MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                            palTemp = new TL2Palier();
                            palTemp.Montant = ligne.Montant;
                            palTemp.NbPeriode = ligne.NbPeriode;
                            paliersTemp.Add(palTemp);
                            NBper += ligne.NbPeriode;
                        }
                        tiret++;
                    }
                    break;
                case ETypeEcheancier.TICA_Majore:
                    foreach (TL3SimuEcheancierLigne ligne in ListPaliersFinanciersCorriges.Echeancier) {
                        if (tiret != 0 || MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                            palTemp = new TL2Palier();
                            palTemp.Montant = ligne.Montant;
                            palTemp.NbPeriode = ligne.NbPeriode;
                            paliersTemp.Add(palTemp);
                            NBper += ligne.NbPeriode;
                        }
                        tiret++;
                    }
                    break;
                case ETypeEcheancier.TEG:
                    foreach (TL3SimuEcheancierLigne ligne in ListPaliersNus.Echeancier) {
                        if (tiret != 0 || MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit || (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente && NbLoyerOffert <= 0)) {
                            palTemp = new TL2Palier();
                            palTemp.Montant = ligne.Montant / (1 + TauxTVALoyer);
                            palTemp.NbPeriode = ligne.NbPeriode;
                            // In that case every kept line loses one period, so lines of 1 and 36
                            // periods count as 0 and 35.
                            if (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente && NbLoyerOffert == 0) {
                                palTemp.NbPeriode--;
                            }
                            paliersTemp.Add(palTemp);
                            NBper += ligne.NbPeriode;
                        }
                        tiret++;
                    }
                    break;
                case ETypeEcheancier.TAEA:
                    foreach (TL3SimuEcheancierLigne ligne in ListPaliersNusCorrigesTAEA.Echeancier) {
                        if (tiret != 0 || MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit || (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente && NbLoyerOffert <= 0)) {
                            palTemp = new TL2Palier();
                            palTemp.Montant = ligne.Montant / (1 + TauxTVALoyer);
                            palTemp.NbPeriode = ligne.NbPeriode;
                            if (MyTarif.Demande.StructureFinancier == EStructureFinancier.Attente && NbLoyerOffert == 0) {
                                palTemp.NbPeriode--;
                            }
                            paliersTemp.Add(palTemp);
                            NBper += ligne.NbPeriode;
                        }
                        tiret++;
                    }
                    break;
            }
            // The search starts at the nominal rate in percent, and the percent result becomes a
            // fraction rounded to six places.
            return (CalculerTaux(TauxNominal * 100, mtPrixAchat, paliersTemp, MyTarif.Demande.Report) / 100).Round(6, MidpointRounding.AwayFromZero);
        }



        /// <summary>
        /// Searches for the annual rate in percent at which CalculerSLA of the paliers equals KPA,
        /// raising the rate while the value is above KPA. It stops within 0.0001 of KPA or after 60
        /// rounds and returns the last rate even if it is not within tolerance. If 5 percent gives
        /// 10100 for a KPA of 10000, it tries 6; if that gives 9950, the step halves and it tries
        /// 5.5.
        /// </summary>
        public Double CalculerTaux(Double taux, Double KPA, IList<TL2Palier> paliers, int report) {
            double incrementCoef = .5;
            double unitIncr = 1;
            int nbIterations = 0;
            int sens = 0;
            // The first evaluation divides by 1200, which is monthly; later ones divide by
            // Demande.Periodicite × 100, and the two agree when Periodicite is 12.
            Double tauxnominalTemp = taux / 1200;
            Double KPATemp = CalculerSLA(paliers, tauxnominalTemp, report);
            while (Math.Abs(KPA - KPATemp) > 0.0001 && nbIterations < 60) {
                // A change of direction means the target was crossed, so the step halves before
                // the next move.
                if (((sens > 0) && (KPATemp < KPA)) || ((sens < 0) && (KPATemp > KPA))) {
                    unitIncr *= incrementCoef;
                }
                if (KPATemp > KPA) {
                    taux += unitIncr;
                    sens = +1;
                }
                else {
                    taux -= unitIncr;
                    sens = -1;
                }
                KPATemp = CalculerSLA(paliers, taux / (MyTarif.Demande.Periodicite * 100), report);
                nbIterations++;
            }
            return (taux);
        }

        /// <summary>
        /// Méthode auxilaire de l?algorithmique interne permettant le calcul du Taux nominal
        /// </summary>
        /// <param name="paliers"></param>
        /// <param name="tauxperiode"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        private Double CalculerSLA(IList<TL2Palier> paliers, Double tauxperiode, int report) {
            double mySum;
            double sommepaliers = 0;


            // Calcul des paliers
            mySum = 0;
            // The discount offset starts at the deferral: with a report of 2 and lines of 12 and
            // 24 periods, the first line's value is discounted over 2 periods and the second's
            // over 14.
            sommepaliers = report;

            foreach (TL2Palier itera in paliers) {
                // CalculerSLPA gives the line's value at its own start, and the factor brings it
                // back to period 0.
                mySum = mySum + itera.CalculerSLPA(tauxperiode) * Math.Pow(1 + tauxperiode, -sommepaliers);
                sommepaliers += itera.NbPeriode;
            }
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                return mySum;
            }
            else {
                // Non-credit products add the residual value less the deposit, discounted over
                // MyTarif's full duration.
                return mySum + (MyTarif.Demande.MtValeurRachat - MyTarif.Demande.MtDepot) / Math.Pow(1 + tauxperiode, MyTarif.GetDureeTotale());
            }
        }
        /// <summary>
        /// Calculer le tableau de décompte 
        /// </summary>
        /// <param name="typeEch"></param>
        /// <param name="aEchoir"></param>
        private List<TL3Decompte> CalculerTableauCRD(TL3SimuEcheancier echeancier, ETypeEcheancier typeEch, bool aEchoir) {
            // Builds a row 0 holding the starting capital, then one row per period, so row k is
            // the state after k periods and callers index it by cumulative period counts.
            int index = 0;
            int palier = 0;
            int periode = 0;
            int precision = 2;
            double tauxNominalPeriodique;
            double totalInteret = 0.0;
            double interet = 0;
            double tauxPeriodeTemp = TauxTica100;

            // The rate comes from the same schedule type, in percent to six places; the periodic
            // rate divides it by Periodicite × 100, so 6 percent at monthly periodicity gives
            // 0.005.
            tauxPeriodeTemp = Math.Round(CalculerLesTaux(typeEch) * 100, 6);

            tauxNominalPeriodique = MathExt.Round(tauxPeriodeTemp, 6);
            tauxNominalPeriodique = tauxNominalPeriodique / (MyTarif.Demande.Periodicite * 100);

            Pribenia.Tortetec.Financier.TL2Palier pal;
            TL3Decompte ligneDecompte;
            List<TL3Decompte> mListDecompte = new List<TL3Decompte>();
            Pribenia.Tortetec.Financier.TL2UniteTarification echeancierfinal = new Pribenia.Tortetec.Financier.TL2UniteTarification();
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                // Credit starts from price less down payment; other products start from the full
                // price, with the first rent repaid in period 1.
                mListDecompte.Add(new TL3Decompte(index, 0, 0, 0, 0, (MyTarif.Demande.MtPrixAchat - MyTarif.Demande.MtApport), 0, 0, tauxPeriodeTemp));
            }
            else {
                mListDecompte.Add(new TL3Decompte(index, 0, 0, 0, 0, MyTarif.Demande.MtPrixAchat, 0, 0, tauxPeriodeTemp));
            }
            index++;

            for (palier = 0; palier < echeancier.Echeancier.Count; palier++) {
                pal = new Pribenia.Tortetec.Financier.TL2Palier();
                pal.TauxPeriode = tauxNominalPeriodique;
                pal.NbPeriode = echeancier.Echeancier[palier].NbPeriode;
                pal.Montant = echeancier.Echeancier[palier].Montant;
                // Negative amounts are rejected with TAR_173.
                if (pal.Montant < 0) {
                    throw new Pribenia.Tortetec.Financier.Exceptions.FinancierException("TAR_173", Pribenia.Tortetec.Financier.ENiveauGravite.Error);
                }
                pal.MtCRDInitial = mListDecompte[(index - 1)].crd;

                for (periode = 0; periode < pal.NbPeriode; periode++) {
                    // Interest runs on the outstanding amount less the deposit: 10000 at 0.005
                    // with a 300 rent gives interest 50, principal 250 and 9750 outstanding.
                    interet = (mListDecompte[(index - 1)].crd - MyTarif.Demande.MtDepot) * tauxNominalPeriodique;
                    // In-advance schedules charge no interest in the first period, so the first
                    // rent repays capital in full: 30000 less 3000 leaves 27000.
                    if (aEchoir && index == 1) {
                        interet = 0;
                    }
                    // Sums the unrounded principal parts, which the rounding check below compares
                    // with the rounded principal column.
                    totalInteret += (pal.Montant - interet);

                    double crdTemp = MathExt.Round(mListDecompte[(index - 1)].crd - (pal.Montant - interet), precision);
                    ligneDecompte = new TL3Decompte(index, MathExt.Round(pal.Montant, precision), MathExt.Round(interet, precision), 0, pal.Montant - MathExt.Round(interet, precision), crdTemp, 0, 0, tauxPeriodeTemp);
                    mListDecompte.Add(ligneDecompte);
                    index++;
                }
                pal.MtCRDFinal = MathExt.Round(mListDecompte[index - 1].crd, 2);
                echeancierfinal.Paliers.Add(pal);
            }

            double totalAmort = 0;
            index = 0;
            double ajustement;
            // Outstanding amounts are rounded to cents and the rounded principal parts summed; the
            // gap to the unrounded sum is then booked on the last row's interest, principal and
            // outstanding, so the columns add up.
            foreach (TL3Decompte ligne in mListDecompte) {
                ligne.crd = ligne.crd.Round(2);
                totalAmort += ligne.amortissement;
            }
            ajustement = MathExt.Round(totalInteret - totalAmort, 2);
            mListDecompte[mListDecompte.Count - 1].interet = MathExt.Round(mListDecompte[mListDecompte.Count - 1].interet - ajustement, 2);
            mListDecompte[mListDecompte.Count - 1].amortissement += ajustement;
            mListDecompte[mListDecompte.Count - 1].crd -= ajustement;

            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit && MyTarif.Demande.StructureFinancier == EStructureFinancier.Ballon) {
                echeancierfinal.Paliers[echeancierfinal.Paliers.Count() - 2].MtCRDFinal = echeancierfinal.Paliers[echeancierfinal.Paliers.Count() - 2].MtCRDFinal - ajustement;
                echeancierfinal.Paliers[echeancierfinal.Paliers.Count() - 2].MtCRDFinal = MathExt.Round(echeancierfinal.Paliers[echeancierfinal.Paliers.Count() - 2].MtCRDFinal, 2);
            }

            // Credit forces the final outstanding amount to zero.
            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                echeancierfinal.Paliers[echeancierfinal.Paliers.Count - 1].MtCRDFinal = 0;
                mListDecompte[mListDecompte.Count - 1].crd = 0;
            }

            if (MyTarif.Demande.ProduitFinancier == EProduitFinancier.Credit) {
                // TL3Echeancier then completes the rows with its residual-value step: the credit
                // one, or the lease one with the deposit and the asset VAT factor.
                new TL3Echeancier(MyTarif).CalculerVRCredit(true, mListDecompte, MyTarif.PrecisionArrondiMnt);
            } else {
                new TL3Echeancier(MyTarif).CalculerVRLocation(mListDecompte, MyTarif.Demande.MtDepot, (1 + MyTarif.Demande.TauxTvaBien / 100));
            }
            return mListDecompte;
        }
        #endregion Méthodes Privées
        #endregion Fonctions 

    }
}
