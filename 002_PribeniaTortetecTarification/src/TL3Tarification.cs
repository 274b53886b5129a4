/*
 * Prices a credit, leasing or LOA contract as a series of payment tiers. A request, candidate fee
 * contracts and a duration-based rate grid go in; tier amounts, period counts, rates and
 * outstanding capital come out. CreerTarification picks the fee contract and rate for a duration,
 * builds a single-tier TL2UniteTarification with its TL3Palier wrappers, and then sends every
 * later change through SetDonneePalier. SetDonneePalier runs upstream checks, recalculates through
 * SetDonneePalier2 (which loops until fee spreading and rate settle), runs rate-floor and usury
 * checks, and pushes the final rate back into the unit. Limit and budget queries recalculate on
 * clones or on fresh instances, so the live state is left alone. Demande, FraisDossier, Taux,
 * Paliers and UniteTarification are shared mutable state, and most tier methods need the Paliers
 * that CreerTarification builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Financier.Exceptions;
using Pribenia.Tortetec.Tarification.Tarification;

namespace Pribenia.Tortetec.Tarification
{
    public class TL3Tarification :ITL3Tarification
    {
        public Int32 PrecisionCalculTaux
        {
            get;
            set;
        }
        /// <summary>
        /// Number of decimals for reported rates: the target rate after a rate solve, the TEG, the
        /// TAEG and the average periodic rate. Defaults to 2.
        /// </summary>
        public Int32 PrecisionArrondiTaux
        {
            get;
            set;
        }
        /// <summary>
        /// Number of decimals for money amounts. Every tier amount read through GetDonneePalier,
        /// the tier copies made by ClonerTarification, the cost totals and most controls round to
        /// it. With the default of 2, 123.456 is reported as 123.46.
        /// </summary>
        public Int32 PrecisionArrondiMnt
        {
            get;
            set;
        }
        /// <summary>
        /// Finer rounding for rates that must keep their precision: the tier periodic rate in
        /// GetDonneePalier, the average nominal rate, the TAEG built by GetTegTaegMoyenConstruction
        /// and nominal targets under 0.001. Defaults to 6.
        /// </summary>
        public Int32 PrecisionArrondiTica
        {
            get;
            set;
        }
        /// <summary>
        /// When true, SetDonneePalier skips the upstream and downstream controls and never throws
        /// the deferred control exceptions. Errors from SetDonneePalierConserverDuree are still
        /// thrown. ScinderPalier also stops widening a first-tier split to the longest fee spread.
        /// </summary>
        public Boolean NePasControler
        {
            get;
            set;
        }
        /// <summary>
        /// Set only by InitControleProgressif. When true, the final downstream control of a
        /// multi-tier, non-compensated schedule is handed to ControlProgressif instead of the
        /// first-tier minimum-amount check.
        /// </summary>
        public Boolean ControlerProgressivif
        {
            get;
            set;
        }
        /// <summary>
        /// When true, the deferred controls build their exceptions at warning level, and
        /// SetDonneePalier throws them only after the recalculation, so the caller gets a
        /// recalculated schedule along with the warning. The annuity approach of CreerTarification
        /// also skips its duration check.
        /// </summary>
        public Boolean DiffererLesErreurs
        {
            get;
            set;
        }
        /// <summary>
        /// When true, a change to one tier's period count is offset on another tier, so the total
        /// duration stays the same (see SetDonneePalierConserverDuree).
        /// </summary>
        public Boolean ConseverDureeTotale
        {
            get;
            set;
        }
        /// <summary>
        /// Allows an instalment below the interest of its period. The per-tier interest check in
        /// SetDonneePalierControleAval is skipped, and the minimum amounts fall back to the fee
        /// amount or a plain recalculation.
        /// </summary>
        public Boolean AutoriserAnatocisme
        {
            get;
            set;
        }
        /// <summary>
        /// Read only by the ratio overload of CreerTarification. True (the default) adds the
        /// deferral periods on top of the requested tiers. False takes them out of the first tier,
        /// so the duration is not lengthened.
        /// </summary>
        public Boolean ReportAvecAllongementDuree
        {
            get;
            set;
        }
        /// <summary>
        /// The request being priced. Several methods write into it: MtApport, MtPremierLoyer, the
        /// rounded MtValeurRachat, and PlageTaux[0].DureeMaxi for a while. Anyone else holding the
        /// same object sees these changes.
        /// </summary>
        public TL3Demande Demande
        {
            get;
            set;
        }
        /// <summary>
        /// The fee contract in force. RechercherContratdeFrais replaces it with the entry of
        /// ListeFrais whose duration range covers the current duration.
        /// </summary>
        public TL3FraisDossier FraisDossier
        {
            get;
            set;
        }
        /// <summary>
        /// Rate state of the pricing: target rate, the nominal rate solved for it, rate type,
        /// periodicity and the forced-limit flags. CreerTarificationInit recreates it on every
        /// creation.
        /// </summary>
        public TL3Taux Taux
        {
            get;
            set;
        }
        /// <summary>
        /// Wrappers over the tiers of UniteTarification, in the same order and with matching
        /// indexes. They are rebuilt whenever the unit's tiers are created, split or merged. A list
        /// obtained before such a call is no longer the one in use.
        /// </summary>
        public IList<TL3Palier> Paliers
        {
            get;
            set;
        }
        /// <summary>
        /// Progressive check that SetDonneePalierControleAval runs when ControlerProgressivif is
        /// set. It is assigned only through InitControleProgressif.
        /// </summary>
        public TL3ControlProgressif ControlProgressif
        {
            get;
            set;
        }
        /// <summary>
        /// The TL2 calculation unit that holds the per-tier financial maths. Rate and
        /// initial-capital changes must be pushed into it (SetTauxPeriode, SetNouveauTaux) before
        /// its tiers are recalculated, or the tiers are computed on the old rate.
        /// </summary>
        public TL2UniteTarification UniteTarification
        {
            get;
            set;
        }
        /// <summary>
        /// Candidate fee contracts. The constructors make FraisDossier its first entry. With one
        /// entry or fewer, RechercherContratdeFrais never switches contract.
        /// </summary>
        public IList<TL3Frais> ListeFrais
        {
            get;
            set;
        }

       

        /// <summary>
        /// Resets the options and precisions to their defaults and clears the fee contract and
        /// list. Each constructor calls it first, so the fields it sets afterwards are not
        /// overwritten.
        /// </summary>
        private void TL3TarificationDefaut()
        {
            this.ControlerProgressivif = false;
            this.DiffererLesErreurs = false;
            this.ConseverDureeTotale = false;
            this.ReportAvecAllongementDuree = true;
            this.PrecisionCalculTaux = 5;
            this.PrecisionArrondiTaux = 2;
            this.PrecisionArrondiMnt = 2;
            this.PrecisionArrondiTica = 6;
            this.ListeFrais = null;
            this.FraisDossier = null;
        }
        /// <summary>
        /// Constructeur minimal permettant de positionner les paramètre par défaut
        /// </summary>
        public TL3Tarification()
        {
            TL3TarificationDefaut();
        }

        /// <summary>
        /// Takes the first entry of the list as the starting fee contract. That entry must be a
        /// TL3FraisDossier, or the cast throws. An empty list leaves FraisDossier null until
        /// RechercherContratdeFrais finds a contract.
        /// </summary>
        public TL3Tarification(TL3Demande _Demande, IList<TL3Frais> _listeFrais)
        {
            TL3TarificationDefaut();
            this.Demande = _Demande;
            this.ListeFrais = _listeFrais;
            if (ListeFrais.Count >= 1)
            {
                this.FraisDossier = (TL3FraisDossier)_listeFrais[0];
            }
        }

        /// <summary>
        /// Wraps a single fee contract into a one-entry ListeFrais. RechercherContratdeFrais then
        /// keeps this contract for every duration.
        /// </summary>
        public TL3Tarification(TL3Demande _Demande, TL3Frais _fraisDossier)
        {
            TL3TarificationDefaut();
            this.Demande = _Demande;
            this.FraisDossier = (TL3FraisDossier)_fraisDossier;
            this.ListeFrais = new List<TL3Frais>();
            this.ListeFrais.Add(this.FraisDossier);
        }

        /// <summary>
        /// Prepares a new pricing. It picks the fee contract for the duration implied by the
        /// approach, drops any previous tiers, and builds a fresh TL3Taux from the request, so
        /// CreerTarification always starts from a clean state.
        /// </summary>
        private void CreerTarificationInit(ETypeApproche approche, object value)
        {
            switch (approche)
            {
                case ETypeApproche.Anuite :
                    // For the annuity approach, value is the number of periods and must be boxed
                    // as an Int32; any other boxed type makes this cast throw.
                    this.RechercherContratdeFrais((int)value);
                    break;
                case ETypeApproche.MntPremLoyer :
                    //reherche du contrat de frais adéquate
                    //hypothèse le montant du premier loyer ne remet pas en cause l'étalement
                    //par contre recalcule du loyer avec le montant du premier loyer
                    //Note si on a un premier loyer, alors on est sur un appel d'offre
                    //estimation pour positionner contrat de frais en cohérence avec la durée maxi
                    this.RechercherContratdeFrais(36); 
                    break;
                case ETypeApproche.MntPrixAchat:
                    // For the purchase-price approach, the request's own duration drives the fee
                    // choice.
                    this.RechercherContratdeFrais(Demande.Duree);
                    break;
                default:
                    break;


            }
            // Dropping the previous tiers and unit forces InitRechercheMontant to rebuild both.
            // UniteTarification is cleared only when tiers existed.
            if (this.Paliers != null)
            {
                this.Paliers = null;
                this.UniteTarification = null;
            }
            // The rate target and nominal rate are filled in later, by RechercherTaux inside
            // InitRechercheMontant.
            this.Taux = new TL3Taux(this.Demande.TypeTaux, Demande.Periodicite );

        }

        /// <summary>
        /// Entry point for creating a schedule. The approach decides what value is: a period count
        /// (Anuite), a first rent to reach (MntPremLoyer), or a target instalment for which the
        /// down payment is solved (MntPrixAchat). Any other approach throws TAR_88, after the
        /// preparation step has already run.
        /// </summary>
        public void CreerTarification(ETypeApproche approche, object value)
        {
            CreerTarificationInit(approche, value);
            switch (approche)
            {
                case ETypeApproche.Anuite :
                    if (!DiffererLesErreurs)
                    {
                        // Checks that value plus the deferral stays inside the grid's duration
                        // bounds before anything is built.
                        ControlerSouhaitDuree((int)value);
                    }
                    InitRechercheMontant((int)value);
                    // Setting the first tier's period count to its own value sends the new
                    // schedule once through SetDonneePalier. That pass recalculates the amount
                    // with the controls, fee spreading and rate-limit checks that
                    // InitRechercheMontant does not run.
                    SetDonneePalier(0, EDonneePalier.NbPeriode, (int)GetDonneePalier(0, EDonneePalier.NbPeriode), 0, EDonneePalier.Montant );
                    break;

                case ETypeApproche.MntPremLoyer:
                    
                    // The amount may arrive boxed as Double, Int32 or Decimal; any other type
                    // leaves it at 0.
                    Double mtPremierLoyer = 0;
                    if (value.GetType() == typeof(Double))
                    {
                        mtPremierLoyer = (Double)value;
                    }
                    if (value.GetType() == typeof(Int32))
                    {
                        mtPremierLoyer = Convert.ToDouble(value);
                    }
                    if (value.GetType() == typeof(Decimal))
                    {
                        mtPremierLoyer = Convert.ToDouble(value);
                    }
                    
                    // Throws TAR_87 when the product is a compensated credit, and also for every
                    // degressive structure, whatever the product.
                    if (this.Demande.ProduitFinancier == EProduitFinancier.Credit && this.Demande.StructureFinancier == EStructureFinancier.Compense || this.Demande.StructureFinancier == EStructureFinancier.Degressif )
                    {
                        throw new FinancierException("TAR_87", ENiveauGravite.ANOMALIE);
                    }
                    // Rejects a first rent outside the budget bounds. Those bounds are the
                    // first-tier amounts of fresh annuity pricings at the grid's shortest and
                    // longest durations.
                    ControlerSouhaitBudget(mtPremierLoyer);
                    InitRechercheDuree(mtPremierLoyer);
                    break ;
                case ETypeApproche.MntPrixAchat:
                    // The first range's maximum duration and the down payment are saved, so the
                    // catch block can restore both if the search fails.
                    int DmaxiTmp = Demande.PlageTaux[0].DureeMaxi;
                    Double apportTmp = Demande.MtApport;
                    try
                    {
                    // During the search, the first rate range is capped at the requested duration
                    // and the down payment starts at zero. With a single range, this makes the
                    // longest allowed duration equal to Demande.Duree.
                    Demande.PlageTaux[0].DureeMaxi = Demande.Duree;
                    Demande.MtApport = 0;
                    InitRechercheMontant(Demande.Duree);
                    Double mtPrixAchat = 0;
                    if (value.GetType() == typeof(Double))
                    {
                        mtPrixAchat = (Double)value;
                    }
                    if (value.GetType() == typeof(Int32))
                    {
                        mtPrixAchat = Convert.ToDouble(value);
                    }
                    if (value.GetType() == typeof(Decimal))
                    {
                        mtPrixAchat = Convert.ToDouble(value);
                    }
                    if (Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier == EStructureFinancier.Compense || Demande.StructureFinancier == EStructureFinancier.Degressif)
                    {
                        throw new FinancierException("TAR_87", ENiveauGravite.ANOMALIE);
                    }
                    // Rejects a target whose total over the duration is below a hundredth of the
                    // purchase price, truncated to an integer. For example, a price of 10000 over
                    // 12 periods needs a target of at least 100/12 ≈ 8.34.
                    if (mtPrixAchat * Demande.Duree < (int)(Demande.MtPrixAchat / 100))
                    {
                        throw new FinancierException("TAR_205", ENiveauGravite.ANOMALIE);
                    }
                    int i = 0;
                    Demande.MtApport = 0;
                    // Caps the coarse loop at price/100 steps of 100, so the down payment can grow
                    // to about the purchase price at most. A price of 10000 gives 100 steps.
                    int intApport = (int)(this.Demande.MtPrixAchat / 100);
                    // mtMini is the first-tier amount of a clone stretched to the last range's
                    // maximum duration, with the other periods kept. A target above it at zero
                    // down payment cannot be reached, so TAR_204 is thrown.
                    Double mtMini = this.GetLimiteSouhaitMontant(ELimite.Mini, 0, EDonneePalier.NbPeriode);
                    if (mtPrixAchat > mtMini)
                    {
                        throw new FinancierException("TAR_204", ENiveauGravite.ANOMALIE);
                    }
                    // Coarse pass: raises the down payment by 100, which also lowers the fee base
                    // MtAssiette, until that amount drops to the target. It can overshoot by up to
                    // one step.
                    while (mtPrixAchat < mtMini && i < intApport)
                    {
                        this.Demande.MtApport += 100;
                        FraisDossier.MtAssiette = Demande.MtPrixAchat - Demande.MtApport;
                        mtMini = this.GetLimiteSouhaitMontant(ELimite.Mini, 0, EDonneePalier.NbPeriode);
                        i++;
                    }
                    i = 0;
                    // Fine pass: moves the down payment by 0.50 towards the target until the
                    // amount is within 0.01 of it, for at most 10000 steps. The down payment found
                    // stays in the request.
                    while (Math.Abs(mtPrixAchat - mtMini) > 0.01 && i < 10000)
                    {
                        this.Demande.MtApport += (mtPrixAchat < mtMini) ? 0.50 : -0.50;
                        FraisDossier.MtAssiette = Demande.MtPrixAchat - Demande.MtApport;
                        mtMini = this.GetLimiteSouhaitMontant(ELimite.Mini, 0, EDonneePalier.NbPeriode);
                        i++;
                    }
                    // On success only the grid bound is restored; the solved down payment is kept.
                    Demande.PlageTaux[0].DureeMaxi = DmaxiTmp;
                    }
                    catch
                    {
                        // Any failure restores both saved values and rethrows, so the request is
                        // left as it was before the search.
                        Demande.PlageTaux[0].DureeMaxi = DmaxiTmp;
                        Demande.MtApport = apportTmp;
                        throw;
                    }

                    // Rebuilds the schedule with the solved down payment and the full grid, then
                    // recalculates it through SetDonneePalier, as in the annuity case.
                    InitRechercheMontant(Demande.Duree);
                    this.SetDonneePalier(0, EDonneePalier.NbPeriode, (int)GetDonneePalier(0, EDonneePalier.NbPeriode), 0, EDonneePalier.Montant );

                    break;
                default:
                    throw new FinancierException("TAR_88", ENiveauGravite.ANOMALIE);
            }
            

        }

        

        /// <summary>
        /// Builds a multi-tier schedule from ratio tiers, where each tier pays CoeffPal times a
        /// base instalment plus MntFixe for NbPal periods. The base is solved on the ratio list. A
        /// single tier over the whole duration is then created and split tier by tier, each tier
        /// amount being set in turn, and the last tier absorbs the remainder.
        /// </summary>
        public void CreerTarification(ETypeApproche approche, object value, IList<TL3RatioPalier> palier)
        {
            Double mensu;
            int i, j, k;
            Boolean allonger;

            IList<TL3RatioPalier> plist = new List<TL3RatioPalier>();

            // j is 1 when a deferral tier is put in front of the ratio list, so ratio index i+j
            // lines up with schedule tier i.
            j = Demande.Report > 0 ? 1 : 0;
            if (Demande.Report > 0)
            {
                // The deferral becomes a ratio tier with zero coefficient and zero fixed amount.
                // Its periods carry no payment, but they still grow the capital in
                // CalculerEcheancePalierProportionnel.
                plist.Add(new TL3RatioPalier(0, 0, Demande.Report));
            }
            i = 0;
            k = 0;
            foreach (TL3RatioPalier periode in palier)
            {
                plist.Add(new TL3RatioPalier(periode.CoeffPal, periode.MntFixe, periode.NbPal, periode.NbMoisParPeriode));
                // k totals the requested periods. For the annuity approach it becomes the period
                // count of the first creation.
                k += periode.NbPal;
            }

            if (!ReportAvecAllongementDuree && Demande.Report > 0)
            {
                // Takes the deferral out of the first requested tier so the duration is not
                // lengthened. For example, tiers 12 and 24 with a deferral of 3 become 3, 9 and
                // 24.
                plist[1].NbPal -= Demande.Report;
            }
            // A first plain creation sets up the fee contract, rate and tiers that the
            // base-instalment solve below reads.
            CreerTarification(approche, (approche == ETypeApproche.Anuite) ? k : value);

            switch (approche)
            {
                case ETypeApproche.Anuite:
                    // Fees discounted over the deferral are added to the financed amount, so the
                    // base instalment also repays them.
                    Double vf = FraisDossier.GetMontantTotalActualise(Taux.TxPeriodique, Demande.Report);
                    // Base instalment rounded to the money precision. The nominal percent is
                    // passed as a fraction.
                    mensu = MathExt.Round(CalculerEcheancePalierProportionnel(Taux.TauxNominal / 100, Demande.Periodicite, Demande.MtPrixAchat - Demande.MtApport + vf, 0, plist), PrecisionArrondiMnt);
                    break;
                case ETypeApproche.MntPremLoyer:
                    j = Demande.Report > 0 ? 1 : 0;
                    k = Paliers[0].GetNbPeriode();
                    k = k - GetDureeTotale();

                    plist[plist.Count-1].NbPal = k;
                    mensu = MathExt.Round(CalculerEcheancePalierProportionnel(Taux.TauxNominal / 100, 12, Demande.MtPrixAchat - Demande.MtApport, 0, plist), PrecisionArrondiMnt);
                    // allonger is true when the wanted first rent is below the instalment. The
                    // last ratio tier then gains one period at a time, which lowers the
                    // instalment; otherwise it loses periods. The loop stops as soon as the
                    // instalment crosses the target.
                    allonger = (Double)value < mensu;
                    Boolean continuer = true;
                    while (continuer)
                    {
                        plist[plist.Count - 1].NbPal += allonger ? 1 : -1;
                        mensu = MathExt.Round(CalculerEcheancePalierProportionnel(Taux.TauxNominal / 100, 12, Demande.MtPrixAchat - Demande.MtApport, 0, plist), PrecisionArrondiMnt);
                        continuer = allonger ? (Double)value < mensu : (Double)value > mensu;
                    }

                    break;
                default:
                    throw new FinancierException("TAR_88", ENiveauGravite.ANOMALIE);
            }

            i = 0;
            k = 0;
            foreach (TL3RatioPalier periode in plist)  
            {
                k += periode.NbPal;
            }
            // Recreates a single tier over all ratio periods except the deferral, which
            // CreerTarification adds back through Demande.Report. For example, ratio tiers 3
            // (deferral), 12 and 24 give 36 periods.
            CreerTarification(ETypeApproche.Anuite, k- Demande.Report);

            // Each pass splits tier i after its requested period count and sets its amount to base
            // × coefficient + fixed amount, recalculating tier i+1. The last ratio tier is never
            // set directly and takes whatever balances the capital. Without a deferral, ratios
            // (1.0, 12) and (0.5, 24) give one split at 12, with tier 0 set to the base.
            while (i + 1 < plist.Count - j)
            {
                this.ScinderPalier(i, plist[i + j].NbPal);
                this.SetDonneePalier(i, EDonneePalier.Montant, MathExt.Round(mensu * plist[i + j].CoeffPal + plist[i + j].MntFixe, PrecisionArrondiMnt ), i + 1, EDonneePalier.Montant );
                i++;
            }
        }

        /// <summary>
        /// Enables the progressive check and does nothing while no tiers exist. For a multi-tier,
        /// non-compensated schedule it recalculates at once without changing any data, so the
        /// controls, including the progressive one, run on the current schedule.
        /// </summary>
        public void InitControleProgressif(TL3ControlProgressif controlProgressif)
        {
            if (this.Paliers == null)
            {
                return;
            }
            this.ControlProgressif = controlProgressif;
            this.ControlerProgressivif = true;
            if (this.Paliers.Count > 1 && this.Demande.StructureFinancier != EStructureFinancier.Compense)
            {
                this.SetDonneePalier(0, EDonneePalier.SANS_CONTROLE, null, 0, EDonneePalier.Montant);
            }
             
        }
        /// <summary>
        /// Starts from a first-rent amount: estimates the duration, builds the schedule for it,
        /// then fixes the first tier's amount and solves its period count.
        /// </summary>
        private void InitRechercheDuree(Double montant)
        {
            // Rough duration = (price − down payment − residual value) / amount. For example,
            // (12000 − 2000 − 0) / 500 = 20 periods. A shorter estimate is raised to the grid
            // minimum.
            Int32 duree = (int)MathExt.Round((this.Demande.MtPrixAchat - this.Demande.MtApport - this.Demande.MtValeurRachat) / montant);
            
                if (duree < this.GetLimiteDureeTotale(ELimite.Mini))
                {
                    duree = this.GetLimiteDureeTotale(ELimite.Mini);
                }
          
            InitRechercheMontant(duree);
            // The amount is imposed and the period count recalculated, so the final duration is
            // the one that fits the amount, not the estimate.
            SetDonneePalier(0, EDonneePalier.Montant, montant, 0, EDonneePalier.NbPeriode);
        }
        /// <summary>
        /// Builds a fresh single-tier schedule for nbPeriode periods. It chooses the fee contract
        /// and rate for that duration, sets the initial and final capital by product, and creates a
        /// new TL2UniteTarification with ETypePaiement.Terme and its TL3 wrappers.
        /// </summary>
        private void InitRechercheMontant(Int32 nbPeriode)
        {
            Double crdInitial = 0;
            Double crdFinal = 0;
            int ajustementNbPeriode = 0;

            RechercherContratdeFrais(nbPeriode);   
            // The rate range is looked up on the full duration, deferral included, while the tier
            // itself covers only nbPeriode.
            RechercherTaux(Taux, Demande.PlageTaux, nbPeriode + Demande.Report);
            this.Taux.TauxNominal = Taux.TauxCible ;
            this.Taux.Periodicite = Demande.Periodicite;
            switch (Demande.ProduitFinancier)
            {
                case EProduitFinancier.Credit :
                    // Credit: the tier covers all periods, starts from GetCrdInitial and ends at
                    // zero capital.
                    InitCredit(Taux.TxPeriodique, out crdInitial, out crdFinal);
                   ajustementNbPeriode = nbPeriode;
                    break;
                case EProduitFinancier.Leasing :
                case EProduitFinancier.LOA:
                    // Leasing and LOA: one period is taken by the first rent, so the tier gets
                    // nbPeriode − 1 periods and ends at the discounted residual value.
                    InitLOALLD(Taux.TxPeriodique, out crdInitial, out crdFinal, ref nbPeriode);
                    ajustementNbPeriode = nbPeriode -1;
                    break;
                default:
                    throw new Exception("Produit financier inconnu");
            }

            UniteTarification = new TL2UniteTarification(Taux.TxPeriodique, ajustementNbPeriode, crdInitial, crdFinal, ETypePaiement.Terme, Demande.Periodicite, this.Demande.TypeTaux);
            // Only the first tier's amount is computed here. Its other data come from the capital,
            // rate and period count just given.
            UniteTarification.GetPalier(0).CalculerDonneePalier(EDonneePalier.Montant);
            Paliers = new List<TL3Palier>();
            int i = 0;
            // Each TL2 tier gets a TL3 wrapper carrying its index. The same rebuild is repeated
            // after every split and merge.
            foreach (TL2Palier palier  in UniteTarification.Paliers)
            {
                TL3Palier tl3Palier = new TL3Palier(UniteTarification.GetPalier(i));
                tl3Palier.SetIndPalier(i);
                Paliers.Add(tl3Palier);
                i++;
            }
            // Compensated credit: the request's first constraint becomes a one-period final tier,
            // and the first tier keeps all other periods with its amount recalculated to balance.
            // A missing or zero constraint throws TAR_54.
            if (Demande.StructureFinancier == EStructureFinancier.Compense && Demande.ProduitFinancier == EProduitFinancier.Credit )
            {
                if (Demande.Contrainte == null)
                {
                    throw new FinancierException("TAR_54", ENiveauGravite.ANOMALIE);
                }
                if (Demande.Contrainte[0] == 0)
                {
                    throw new FinancierException("TAR_54", ENiveauGravite.ANOMALIE);
                }
                this.ScinderPalier(0, ajustementNbPeriode - 1);
                SetDonneePalier(1, EDonneePalier.Montant, Demande.Contrainte[0], 0, EDonneePalier.Montant);

            }
        }
        /// <summary>
        /// Solves the down payment that gives tier 0 a wanted amount. It moves the down payment in
        /// steps of 100, for at most 100 rounds, until the amount is within 0.01. It then imposes
        /// the amount, recalculates the initial capital, and sets the down payment to price minus
        /// that capital.
        /// </summary>
        private void InitRechercheApport(Double montantEch, int duree)
        {
            InitRechercheMontant(duree);
            int i = 0;
            while (Math.Abs(Paliers[0].GetMontant() - montantEch) > 0.01 && i < 100)
            {
                i++;
                // An amount above the wanted one means too much is financed, so the down payment
                // rises by 100; otherwise it falls by 100.
                Demande.MtApport += (Paliers[0].GetMontant() > montantEch) ? 100 : -100;
                InitRechercheMontant(duree);
            }

            this.SetDonneePalier(0, EDonneePalier.Montant, montantEch, 0, EDonneePalier.CRDInitial);

            Double crdInitial = Paliers[0].GetMtCRDInitial();
            Demande.MtApport = Demande.MtPrixAchat - crdInitial;
        }


        
        /// <summary>
        /// Credit starts from the capital given by GetCrdInitial and must be repaid down to zero.
        /// </summary>
        private void InitCredit(Double _txPeriodique, out Double _crdInitial, out Double _crdFinal)
        {
            _crdInitial = GetCrdInitial(_txPeriodique);
            _crdFinal = 0;
        }
        /// <summary>
        /// Leasing and LOA end on the residual value net of the deposit, discounted by one period.
        /// </summary>
        private void InitLOALLD(Double _txPeriodique, out Double _crdInitial, out Double _crdFinal, ref int nbPeriode)
        {
            _crdFinal = 0;
            // For a degressive structure the first rent is computed first, because GetCrdInitial
            // subtracts it from the price for non-credit products.
            if (this.Demande.StructureFinancier == EStructureFinancier.Degressif)
            {
                Demande.MtPremierLoyer = Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIALoyerIdentique(
                    Taux.TypeTaux, Demande.Periodicite, Taux.TauxCible, Demande.MtPrixAchat,
                    FraisDossier.GetMontantTotal(), FraisDossier.Etalement, Demande.MtDepot,
                    this.Demande.MtValeurRachat, nbPeriode);

            }
            _crdInitial = GetCrdInitial(_txPeriodique);
            // For example, residual 1000, deposit 200 and periodic rate 0.005 give (1000 − 200) /
            // 1.005 ≈ 796.02.
            _crdFinal = (Demande.MtValeurRachat - Demande.MtDepot) / (1 + _txPeriodique);
        }

      


        /// <summary>Calcule le montant de la période en principal
        /// </summary>
        public Double CalculerEcheancePalierProportionnel(Double rate, Double period, Double presentValue, Double futureValue, IList<TL3RatioPalier> palier)
        {
           
            // Gives the base instalment M for ratio tiers by carrying everything to the end. For
            // each tier, r = rate / NbMoisParPeriode, g = (1+r)^NbPal and a = (g−1)/r. Then M =
            // (PV·Πg − FV − Σ MntFixe·a·Π later g) / Σ CoeffPal·a·Π later g. The rate must be
            // non-zero, since r divides.
            Double rateperiod = rate / period;
            
            List<Double> rateps = new List<Double>();
            List<Double> ratePeriodsCoeff = new List<Double>();
            
            int i, j;
            Double wValue1;
            int n;
            foreach (TL3RatioPalier paliertmp in palier)
            {
                rateperiod = rate / paliertmp.NbMoisParPeriode;
                // For example, rate 0.12, NbMoisParPeriode 12 and NbPal 12 give r = 0.01, g ≈
                // 1.126825 and a ≈ 12.6825.
                Double wFv = Math.Pow(1 + rateperiod, paliertmp.NbPal);
                rateps.Add(wFv);
                ratePeriodsCoeff.Add((wFv - 1) / rateperiod);
            }
            wValue1 = 1;

            // wValue1 is the growth of the present value over all tiers, deferral included.
            foreach (Double rat in rateps)
            {
                wValue1 = wValue1 * rat;
            }

            j = 0;
            Double wValue2 = 0;
            foreach (TL3RatioPalier paliertmp in palier)
            {
                n = paliertmp.NbPal;
                Double chiffre = paliertmp.CoeffPal * ratePeriodsCoeff[j];
                j++;
                // A tier's annuity value is carried forward through the growth of every later
                // tier; the last tier is not grown any further.
                for (i = j; i < rateps.Count; i++)
                {
                    chiffre *= rateps[i];
                }
                wValue2 += chiffre;
            }
            j = 0;
            Double crdFixe = 0;
            foreach (TL3RatioPalier paliertmp in palier)
            {
                Double chiffre = paliertmp.MntFixe * ratePeriodsCoeff[j];
                j++;
                for (i = j; i < rateps.Count; i++)
                {
                    chiffre *= rateps[i];
                }
                crdFixe += chiffre;
            }
            // With one tier, PV 10000, FV 0, coefficient 1 and no fixed amount, the result is
            // 10000 × 1.126825 / 12.6825 ≈ 888.49 per period.
            return (presentValue * wValue1 - futureValue - crdFixe) / wValue2;
        }

     

      




        public Int32 GetNombrePaliers()
        {
            if (this.Paliers != null)
            {
                return this.Paliers.Count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads one datum of a tier, rounded to the relevant precision. Every datum reads as 0
        /// while no schedule exists.
        /// </summary>
        public Double GetDonneePalier(int numPalier, EDonneePalier donnee)
        {
            if (Paliers == null)
            {
                return 0;
            }
            switch (donnee)
            {
                case EDonneePalier.CRDInitial:
                    return MathExt.Round(this.Paliers[numPalier].GetMtCRDInitial(), this.PrecisionArrondiMnt );
                case EDonneePalier.CRDFinal:
                    return MathExt.Round(this.Paliers[numPalier].GetMtCRDFinal(), this.PrecisionArrondiMnt);
                case EDonneePalier.Montant:
                    return MathExt.Round(this.Paliers[numPalier].GetMontant(PrecisionArrondiMnt), this.PrecisionArrondiMnt);
                case EDonneePalier.NbPeriode:
                    return this.Paliers[numPalier].GetNbPeriode();
                case EDonneePalier.TauxPeriode:
                    return MathExt.Round(this.Paliers[numPalier].GetTauxPeriode(), this.PrecisionArrondiTica);
                case EDonneePalier.VR_Calcule :
                    {
                        // VR_Calcule reads the echeancier's residual-value table at the period
                        // that ends the tier. That index is the sum of tier periods up to it, plus
                        // 1 for leasing and LOA to skip the first-rent period. For example,
                        // leasing with tiers 12 and 24, read at tier 0, uses index 13.
                        Int32 iOffset = 0;
                        if ( Demande.ProduitFinancier == EProduitFinancier.Credit)
                        {
                            iOffset = 0;
                        }
                        else
                        {
                            iOffset = 1;
                        }
                        for (int j = 0; j < this.Paliers.Count && j <= numPalier; j++)
                        {
                            iOffset += this.Paliers[j].GetNbPeriode();
                        }
                        TL3Echeancier tempEcheancier = new TL3Echeancier(this);
                        return tempEcheancier.GetTableauVR()[iOffset].rachatApresEvenement;
                    }
                default:
                    throw new Exception("Donnée inconnue");
            }
        }

        public Double GetVP(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, Double vpMini)
        {
            return 0;
        }

        /// <summary>
        /// Capital the tiers must repay. For credit, it is the financed amount (price − down
        /// payment) taken through the Report deferral with Financial.FV, plus the fees discounted
        /// by GetMontantTotalActualise. For leasing and LOA, it is price − first rent − deposit,
        /// plus the discounted fees.
        /// </summary>
        public Double GetCrdInitial(Double txPeriodique)
        {
            Double wVA;
            if (Demande.ProduitFinancier == EProduitFinancier.Credit)
            {
                wVA = FraisDossier.GetMontantTotalActualise(txPeriodique, Demande.Report);
                return -Financial.FV(txPeriodique, Demande.Report, 0, Demande.MtPrixAchat - Demande.MtApport)  + wVA;
            }
            else
            {
                wVA = FraisDossier.GetMontantTotalActualise(txPeriodique, Demande.Report);
                return Demande.MtPrixAchat - Demande.MtPremierLoyer + wVA - Demande.MtDepot;
            }
            
        }

        /// <summary>
        /// Main way to change a schedule: imposes one datum of one tier and recalculates another
        /// datum of the same or another tier. It re-searches the rate for the current duration,
        /// runs upstream controls, and recalculates according to the datum being recalculated. It
        /// then runs downstream rate checks that may move the nominal rate, and resyncs the unit's
        /// rate and capital. Immediate control errors are thrown at once; deferred ones after the
        /// recalculation.
        /// </summary>
        public void SetDonneePalier(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            FinancierException fe1 = null;
            FinancierException fe2 = null;
           

            this.ForcageTypeFraisDossier();
            // The residual value is rounded to 3 decimals, away from zero, before any calculation
            // reads it.
            Demande.MtValeurRachat  = MathExt.Round(Demande.MtValeurRachat, 3, MidpointRounding.AwayFromZero);

            // The rate target follows the current total duration. The usury flag is cleared here
            // and set again only if the downstream check forces the ceiling.
            this.RechercherTaux(Taux, Demande.PlageTaux, this.GetDureeTotale());
            this.Taux.TauxForceMaxi = false;
 
            

            // Imposing a tier's current amount on itself changes nothing, so the method returns
            // before any control runs.
            if (donneeModifiee == EDonneePalier.Montant && numPalierModifie == numPalierRecalcule && (Double)valeur == Paliers[numPalierModifie].GetMontant(this.PrecisionArrondiMnt ))
            {
                return;
            }

            if (donneeModifiee == EDonneePalier.NbPeriode && numPalierModifie == numPalierRecalcule && (Int32)valeur == Paliers[numPalierModifie].GetMontant(this.PrecisionArrondiMnt))
            {
                return;
            }


           
            // Compensated structure: the constraint amount is imposed again on tier 1 in case an
            // earlier recalculation moved it.
            if (Demande.StructureFinancier == EStructureFinancier.Compense)
            {
                if (Demande.Contrainte[0] != Paliers[1].GetMontant(this.PrecisionArrondiMnt))
                {
                    Paliers[1].setMontant(Demande.Contrainte[0]);
                }
            }
            // Upstream: the minimum checks throw directly. The deferred checks return an
            // exception, which is thrown here unless errors are deferred.
            if (!NePasControler)
            {
                this.SetDonneePalierControleAmontMinimum(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);


                fe1 = this.SetDonneePalierControleAmontDiffere(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                if (fe1 != null && !DiffererLesErreurs )
                {
                    throw fe1;
                }
            }

            // Duration-preserving mode offsets the change on another tier itself, then reruns the
            // upstream checks on the result. Its own error is always thrown.
            if (ConseverDureeTotale)
            {
                fe1 = this.SetDonneePalierConserverDuree(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                if (fe1 != null)
                {
                    throw fe1;
                }
                this.SetDonneePalierControleAmontMinimum(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                fe1 = this.SetDonneePalierControleAmontDiffere(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
            }
            // The catch swallows only the deferred downstream exception thrown inside the try, and
            // it is thrown again after the final checks below. Any other exception propagates.
            try
            {
                if (donneeRecalculee == EDonneePalier.Montant || donneeRecalculee == EDonneePalier.NbPeriode)
                {
                    this.SetDonneePalierMONTANT_NBPERIODE(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee, Taux);
                }
                if (donneeRecalculee == EDonneePalier.TauxPeriode)
                {
                    this.SetDonneePalierTAUXPERIODE(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                }
                if (donneeRecalculee == EDonneePalier.CRDInitial)
                {
                    this.SetDonneePalierCRDINITIAL(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                }

                
                if (donneeRecalculee != EDonneePalier.CRDInitial)
                {
                    // Checks the rate floor and usury ceiling. This may raise the nominal rate, or
                    // solve it down to the ceiling, before reporting an error.
                    fe2 = this.SetDonneePalierControleAvalDiffere(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                }
               
                if (fe2 != null && !DiffererLesErreurs)
                {
                    throw fe2;
                }
            }
            catch (Exception ex)
            {
                if (ex != fe2)
                {
                    throw;
                }
            }
            // Deferred errors surface here, once the schedule has been recalculated. The final
            // downstream checks run only when no deferred error exists.
            if (!NePasControler)
            {
                if (fe1 != null)
                {
                    throw fe1;
                }

                if (fe2 != null)
                {
                    throw fe2;
                }

              

                this.SetDonneePalierControleAval(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
            }

            if (donneeRecalculee != EDonneePalier.CRDInitial)
            {
                // Pushes the final rate, and the initial capital it implies, back into the unit.
                // Skipped when the initial capital was itself the recalculated datum.
                UniteTarification.SetTauxPeriode(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
            }

            if (!NePasControler)
            {
                if (fe2 != null)
                {
                    throw fe2;
                }
            }
        }

        /// <summary>
        /// With several tiers and ConseverDureeTotale set, keeps the total duration when a tier's
        /// period count changes by moving the difference onto an absorbing tier. It returns null
        /// when this case does not apply. Both changes are first tried on a clone, and any tier
        /// amount at or below zero rejects the change before this pricing is touched.
        /// </summary>
        private FinancierException SetDonneePalierConserverDuree(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            FinancierException fe = null;
            if (!ConseverDureeTotale )
            {
                return fe;
            }
            if (donneeModifiee != EDonneePalier.NbPeriode)
            {
                return fe;
            }
            if (Demande.StructureFinancier == EStructureFinancier.Compense)
            {
                return fe;
            }
            if (Paliers.Count == 1)
            {
                return fe;
            }

            // Total of the tier periods only: the deferral is removed, and for leasing and LOA the
            // first-rent period too.
            int periodeTot = GetDureeTotale()-Demande.Report;
            if (Demande.ProduitFinancier != EProduitFinancier.Credit  )
            {
                periodeTot -= 1;
            }

            int nbPeriodeSouhaitee = (Int32)valeur;
            int nbPeriodeAbsorbant;
            int numPalierAbsorbant;
            // With two tiers, the other tier absorbs whatever is left of the total. For example,
            // credit tiers 12 + 24 with tier 0 set to 20 leave 16 for tier 1.
            if (Paliers.Count == 2)
            {
                nbPeriodeAbsorbant = periodeTot - nbPeriodeSouhaitee;
                numPalierAbsorbant = (numPalierModifie == 0) ? 1 : 0;
                // A remainder of 1 or less becomes 2 when a credit's last tier absorbs (tier 0 was
                // modified), otherwise 1.
                if (nbPeriodeAbsorbant <= 1)
                {
                    nbPeriodeAbsorbant = ((Demande.ProduitFinancier == EProduitFinancier.Credit) && (numPalierModifie == 0)) ? 2 : 1;
                }

                // An absorbing first tier may not be shorter than the longest fee spread.
                if (numPalierAbsorbant == 0 && nbPeriodeAbsorbant < FraisDossier.EtalementMaxi)
                {
                    nbPeriodeAbsorbant=FraisDossier.EtalementMaxi;
                }
               
              
                // If even the minimal absorbing tier overflows the grid maximum, TAR_75 carries
                // the largest count the modified tier may take.
                if (nbPeriodeSouhaitee + nbPeriodeAbsorbant > GetLimiteDureeTotale(ELimite.Maxi))
                {
                    fe = new FinancierException("TAR_75", ENiveauGravite.ANOMALIE, GetLimiteDureeTotale(ELimite.Maxi) - nbPeriodeAbsorbant, ELimite.Maxi);
                    return fe;
                }
                
                if (Demande.ProduitFinancier == EProduitFinancier.Credit && numPalierModifie == 0 && nbPeriodeAbsorbant == 1)
                {
                    nbPeriodeAbsorbant = 2;
                }


            }
            else
            {
                // With three or more tiers, the last tier absorbs. When the last tier is itself
                // the modified one, nothing is offset.
                if (numPalierModifie == Paliers.Count() - 1)
                {
                    return fe;
                }
                numPalierAbsorbant = Paliers.Count() - 1;
                // The last tier gains what the modified tier loses. For example, tiers 12, 12 and
                // 24 with tier 1 set to 8 give a last tier of 28.
                nbPeriodeAbsorbant = Paliers[numPalierAbsorbant].GetNbPeriode() + (Paliers[numPalierModifie].GetNbPeriode() - (Int32)valeur);
                if (numPalierModifie == 1)
                {
                    if (numPalierAbsorbant == 0 && nbPeriodeAbsorbant < FraisDossier.EtalementMaxi)
                    {
                        nbPeriodeAbsorbant = FraisDossier.EtalementMaxi;
                    }
                }
                else if (nbPeriodeAbsorbant <= 0)
                {
                    nbPeriodeAbsorbant = 1;
                }
            }

            // Trial run on a clone with controls off: the absorbing tier is set first, then the
            // modified tier, the same order used on this pricing below.
            TL3Tarification tarClone = ClonerTarification();
            tarClone.SetDonneePalier2(numPalierAbsorbant, donneeModifiee, nbPeriodeAbsorbant, numPalierRecalcule, donneeRecalculee);
            tarClone.SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
            
            foreach (TL3Palier palier in tarClone.Paliers)
            {
                if ( palier.GetMontant(PrecisionArrondiMnt) <= 0)
                {
                    return new FinancierException("TAR_75", DiffererLesErreurs?ENiveauGravite.AVERTISSEMENT:ENiveauGravite.ANOMALIE , null, ELimite.Maxi);
                }
                
            }

            // An overflow of the grid maximum is reported, but the change is still applied to this
            // pricing.
            if (tarClone.GetDureeTotale() > GetLimiteDureeTotale(ELimite.Maxi))
            {
                fe = new FinancierException("TAR_75", ENiveauGravite.ANOMALIE, GetLimiteDureeTotale(ELimite.Maxi) - nbPeriodeAbsorbant, ELimite.Maxi);
            }
            SetDonneePalier2(numPalierAbsorbant, donneeModifiee, nbPeriodeAbsorbant, numPalierRecalcule, donneeRecalculee);
            SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);

            return fe;

        }

        /// <summary>
        /// Recalculates an amount or a period count, and repeats while the total duration keeps
        /// changing, because a new duration can select another fee contract and rate range. For TEG
        /// and TAEG rate types it then solves the nominal rate that matches the target.
        /// </summary>
        private void SetDonneePalierMONTANT_NBPERIODE(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee, TL3Taux _taux)
        {
            int ii = 0 ;
            //On cherche le taux par rapport à la nouvelle durée
            int dureePrecedente;
            Double tauxNominal;
            Double tauxCiblePrecedent;
            
            Taux.TauxNominal = Taux.TauxCible;
            tauxCiblePrecedent = Taux.TauxCible;
            dureePrecedente = this.GetDureeTotale();
            SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
            // Runs while the last application changed the duration: it picks the fee contract
            // again, re-searches the rate and reapplies the change.
            while (dureePrecedente != GetDureeTotale())
            {
                dureePrecedente = this.GetDureeTotale();
                // A new fee contract changes the initial capital, so the recalculated datum is
                // recomputed directly in the unit.
                if (RechercherContratdeFrais(GetDureeTotale()))
                {
                    UniteTarification.Paliers[numPalierRecalcule].CalculerDonneePalier(donneeRecalculee);
                }
                tauxCiblePrecedent = Taux.TauxCible;
                this.RechercherTaux(Taux, Demande.PlageTaux, this.GetDureeTotale());
                ii = 0;
                // Up to 5 rounds to let the rate settle. Each round pushes the new nominal, with
                // its capital, into the unit and reapplies the change on that basis.
                while (tauxCiblePrecedent != Taux.TauxCible && ii < 5)
                {
                    ii++;
                    Taux.TauxNominal = Taux.TauxCible;
                    UniteTarification.SetNouveauTaux(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
                    tauxCiblePrecedent = Taux.TauxCible;
                    this.RechercherTaux(Taux, Demande.PlageTaux, this.GetDureeTotale());
                    this.SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                }

                this.SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);

            }
            // For TEG and TAEG targets, the nominal rate is solved so that the schedule's
            // construction TEG or TAEG equals the target.
            if (Taux.TypeTaux != ETypeTaux.Nominal)
            {
                tauxCiblePrecedent = Taux.TauxCible;
                SetDonneePalierTeg(Taux.TauxCible, Taux.TypeTaux, numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                tauxNominal = Taux.TauxNominal;

                // When that nominal falls to 0.05 or below, the fees are rebuilt: maximum spread
                // and no percentage. The forfait is then raised by 10 while the nominal stays
                // above 0.05 and stepped back once at the end. Each step re-solves the nominal for
                // the target.
                if (tauxNominal <= 0.05)
                {
                    FraisDossier.Etalement = FraisDossier.EtalementMaxi;
                    FraisDossier.MtForfaitaire = 0.0D;
                    FraisDossier.Taux = 0.0D;
                    tauxCiblePrecedent = Taux.TauxCible;
                    SetDonneePalierTeg(Taux.TauxCible, Taux.TypeTaux, numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                    tauxNominal = Taux.TauxNominal;
                    while (tauxNominal > 0.05)
                    {
                        tauxCiblePrecedent = Taux.TauxCible;
                        FraisDossier.MtForfaitaire += 10; // accélération 
                        SetDonneePalierTeg(Taux.TauxCible, Taux.TypeTaux, numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                        tauxNominal = Taux.TauxNominal; ;
                    }
                    FraisDossier.MtForfaitaire -= 10; //on recoule d'une unité
                    tauxCiblePrecedent = Taux.TauxCible;
                    SetDonneePalierTeg(Taux.TauxCible, Taux.TypeTaux, numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                    tauxNominal = Taux.TauxNominal;


                }
            }
            // Pushes the final nominal rate and its capital into the unit.
            UniteTarification.SetNouveauTaux(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));

            
        }
        /// <summary>
        /// Solves the nominal rate that makes tier 0's amount equal a reference amount. The
        /// reference is the imposed amount, or tier 0's current amount when another tier is
        /// modified, or the recalculated tier's amount for SANS_CONTROLE. The search halves its
        /// step from 20 (first move 10), for at most 60 rounds, with a tolerance of 0.001.
        /// </summary>
        private void SetDonneePalierTAUXPERIODE(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
         
            Double tauxNominal, y;
            ETypeTaux typetaux = ETypeTaux.Nominal;
            int k = 0;
            Boolean continuer = true;
            Double pas = 20;
          
            double mtref = 0;
            if (donneeModifiee == EDonneePalier.Montant)
            {

                typetaux = Taux.TypeTaux;
                this.Taux.TypeTaux = ETypeTaux.Nominal;
                // When the modified tier is not tier 0, tier 0's current amount is the reference,
                // and the imposed amount is set on the modified tier first.
                if (numPalierModifie == 0)
                {
                    mtref = (Double)valeur;
                }
                else
                {
                    mtref = Paliers[0].GetMontant(PrecisionArrondiMnt);
                    Paliers[numPalierModifie].setMontant((Double)valeur);
                }

            }
            if (donneeModifiee == EDonneePalier.SANS_CONTROLE)
            {
                typetaux = Taux.TypeTaux;
                mtref = Paliers[numPalierRecalcule].GetMontant(PrecisionArrondiMnt);
            }

            Taux.TauxNominal = Taux.TauxCible;
            tauxNominal = Taux.TauxNominal;
            Taux.TauxNominal = tauxNominal;

            while (continuer)
            {
                Taux.TauxCible = Taux.TauxNominal;
                // Each trial makes the nominal the target and recalculates the amounts without
                // controls.
                SetDonneePalier2(numPalierModifie, EDonneePalier.SANS_CONTROLE, null, numPalierRecalcule, EDonneePalier.Montant);
                //Comparaison avec le montant voulu
                //si pas egal, on fait varié le taux d'où échéance calculée par le primitif numérique
                continuer = Math.Abs(mtref - Paliers[0].GetMontant(2)) > 0.001 && k < 60;
                if (continuer)
                {
                    k++;
                    pas = pas * 0.5;
                    // A tier 0 amount above the reference means the rate is too high, so the rate
                    // comes down by the current step.
                    if (mtref < Paliers[0].GetMontant(PrecisionArrondiMnt))
                    {
                       
                        Taux.TauxNominal = Taux.TauxNominal - pas;
                    }
                    else
                    {
                        Taux.TauxNominal = Taux.TauxNominal + pas;
                    }
                }
            }
            if (k == 60)
            {
                Taux.TauxNominal = 0.001;
                tauxNominal = Taux.TauxNominal;
                Taux.TauxNominal = tauxNominal;

                pas = 15;
                while (continuer)
                {
                    Taux.TauxCible = Taux.TauxNominal;
                    SetDonneePalier2(numPalierModifie, EDonneePalier.SANS_CONTROLE, null, numPalierRecalcule, EDonneePalier.Montant);
                    //Comparaison avec le montant voulu
                    //si pas egal, on fait varié le taux d'où échéance calculée par le primitif numérique
                    continuer = Math.Abs(mtref - Paliers[0].GetMontant(PrecisionArrondiMnt)) > 0.001 && k < 60;
                    if (continuer)
                    {
                        k++;
                        pas = pas * 0.5;
                        if (mtref < Paliers[0].GetMontant(PrecisionArrondiMnt))
                        {

                            Taux.TauxNominal = Taux.TauxNominal - pas;
                        }
                        else
                        {
                            Taux.TauxNominal = Taux.TauxNominal + pas;
                        }
                    }
                }
            }
            // The solved rate becomes the target. For the nominal type it is rounded, with the
            // finer precision below 0.001; for TEG and TAEG it is the schedule's average.
            switch (typetaux)
            {
                case ETypeTaux.Nominal:
                    if (Taux.TauxNominal < 0.001)
                    {
                        Taux.TauxCible = MathExt.Round(Taux.TauxNominal, this.PrecisionArrondiTica);
                    }
                    else
                    {
                        Taux.TauxCible = MathExt.Round(Taux.TauxNominal, this.PrecisionArrondiTaux);
                    }
                    break;
                case ETypeTaux.Teg:
                    Taux.TauxCible = MathExt.Round(GetTegMoyen(), this.PrecisionArrondiTaux);
                    break;
                case ETypeTaux.Taeg:
                    Taux.TauxCible = MathExt.Round(GetTaegMoyen(), this.PrecisionArrondiTaux);
                    break;
                default:
                    return;
            }

        }
        /// <summary>
        /// Recalculates a tier's initial capital after imposing its amount or period count. The
        /// unit propagates final capitals from tier 0, then the recalculated tier's initial capital
        /// is computed in the unit and copied to its wrapper.
        /// </summary>
        private void SetDonneePalierCRDINITIAL(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            if (donneeModifiee == EDonneePalier.Montant)
            {
                Paliers[numPalierModifie].setMontant((Double)valeur);
            }
            if (donneeModifiee == EDonneePalier.NbPeriode)
            {
                Paliers[numPalierModifie].setNbPeriode((Int32)valeur);
            }
            UniteTarification.SetPropagationCrdFinal(0);

            this.UniteTarification.Paliers[numPalierRecalcule].CalculerDonneePalier(EDonneePalier.CRDInitial);

            Paliers[numPalierRecalcule].setMtCRDInitial(UniteTarification.Paliers[numPalierRecalcule].MtCRDInitial);
        }

        /// <summary>
        /// Solves the nominal rate whose construction TEG or TAEG equals tegCible. It starts from
        /// the target, first converting a TAEG to a monthly nominal. It then halves its step from
        /// 10 (first move 5), for up to 60 rounds, with a tolerance of 0.0001.
        /// </summary>
        private void SetDonneePalierTeg(Double tegCible, ETypeTaux typeTegTaeg, int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            int i = 0;
            Boolean continuer = true;
            Double txpMax = 10;
            Double tegCalcule;
            Boolean secondePassePossible=true;
            Taux.TauxNominal = tegCible;
           
            if (typeTegTaeg == ETypeTaux.Taeg)
            {
                // For example, a TAEG of 6 starts at (1.06^(1/12) − 1) × 1200 ≈ 5.841.
                Taux.TauxNominal = (Math.Pow((1 + (tegCible / 100)), (1.0d / 12.0d)) - 1) * 1200;
            }
            UniteTarification.SetTauxPeriode(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
           
            SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
            // Without fees the search is skipped, and the target stays as the nominal rate.
            if (FraisDossier.GetMontantTotal() == 0)
            {
                return;
            }
            tegCalcule = GetTegTaegMoyenConstruction (Taux.TauxNominal, typeTegTaeg);
            while (continuer)
            {
                continuer = Math.Abs(tegCalcule - tegCible) > 0.0001 && i < 60;
                if (continuer)
                {
                    i++;
                    txpMax = MathExt.Round(txpMax * 0.5, 8);
                    if (tegCalcule > tegCible)
                    {
                        Taux.TauxNominal = Taux.TauxNominal - txpMax;
                    }
                    else
                    {
                        Taux.TauxNominal = Taux.TauxNominal + txpMax;
                    }
                }
                UniteTarification.SetTauxPeriode(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
                SetDonneePalier2(numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                // A degressive structure's first rent follows tier 0's amount at every trial,
                // because it enters the initial capital.
                if (Demande.StructureFinancier == EStructureFinancier.Degressif)
                {
                    Demande.MtPremierLoyer= UniteTarification.Paliers[0].Montant;
                    
                }


                tegCalcule = GetTegTaegMoyenConstruction (Taux.TauxNominal, typeTegTaeg);
                // After the first search, one extra pass is allowed. If the result is still off by
                // more than 0.001 and the rate is above 0.001, the search restarts with a step
                // equal to the remaining gap. Otherwise, if the result is still below the target,
                // the rate is nudged up by 1e-8.
                if (!continuer)
                {
                    if (Math.Abs(tegCalcule - tegCible) > 0.001 & secondePassePossible & Taux.TauxNominal > 0.001)
                    {
                        txpMax = Math.Abs(tegCalcule - tegCible);
                        i = 0;
                        continuer = true; secondePassePossible = false;
                    }
                    if (tegCalcule < tegCible & secondePassePossible & !continuer)
                    {
                        Taux.TauxNominal += 0.00000001;
                        continuer = true;
                        secondePassePossible = false;
                    }
                }

            }
           
        }


    

        /// <summary>
        /// Core recalculation without controls. It imposes the datum, then loops: push rate and
        /// capital into the unit, propagate capitals, recalculate the wanted datum. The loop ends
        /// when fee spreading, fee total and, for TEG or TAEG, the rate stop changing.
        /// </summary>
        private void SetDonneePalier2(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            Double crd;
            int nbPeriodesSuivantes = 0, k = 0;
            Boolean continuer = true;

            switch (donneeModifiee)
            {
                // An imposed residual value is turned into the capital left after the tier, which
                // the echeancier finds over the periods of the later tiers. That capital is also
                // copied as the next tier's initial capital.
                case EDonneePalier.VR_Calcule:
                    k = 0;
                    foreach (TL3Palier palier in Paliers)
                    {
                        if (k > numPalierModifie)
                        {
                            nbPeriodesSuivantes += palier.GetNbPeriode();

                        }
                        k++;
                    }

                    TL3Echeancier echeancier = new TL3Echeancier(this);
                    crd = echeancier.GetCRDfromVRDD((Double)valeur, nbPeriodesSuivantes);
                    Paliers[numPalierModifie].setMtCRDFinal(crd);
                    if (this.Paliers.Count > numPalierModifie + 1)
                    {
                        Paliers[numPalierModifie + 1].setMtCRDInitial(crd);
                    }
                    break;
                case EDonneePalier.CRDInitial :
                    Paliers[numPalierModifie].setMtCRDInitial((Double)valeur);

                    break;
                // An imposed final capital recomputes this tier's amount. When a next tier exists,
                // it also becomes that tier's initial capital, and that tier's amount is
                // recomputed too.
                case EDonneePalier.CRDFinal :
                    UniteTarification.Paliers[numPalierModifie].MtCRDFinal = (Double)valeur;
                    UniteTarification.Paliers[numPalierModifie].CalculerDonneePalier(EDonneePalier.Montant);
                    Paliers[numPalierModifie].setMtCRDFinal((Double)valeur);
                    Paliers[numPalierModifie].setMontant(UniteTarification.Paliers[numPalierModifie].Montant);
                    if (this.Paliers.Count > numPalierModifie + 1)
                    {
                        UniteTarification.Paliers[numPalierModifie + 1].MtCRDInitial = (Double)valeur;
                        UniteTarification.Paliers[numPalierModifie + 1].CalculerDonneePalier(EDonneePalier.Montant);
                        Paliers[numPalierModifie + 1].setMtCRDInitial((Double)valeur);
                        Paliers[numPalierModifie + 1].setMontant(UniteTarification.Paliers[numPalierModifie + 1].Montant);

                    }
                    break;
                case EDonneePalier.Montant :
                    // Degressive: the imposed amount becomes a level first rent that depends on
                    // the duration. Durations from the fee spread + 1 upward are tried until the
                    // rent falls to the amount or below. If more than one duration was tried and
                    // the match is not exact, the previous duration's rent is kept.
                    if (Demande.StructureFinancier == EStructureFinancier.Degressif)
                    {
                        int ii = FraisDossier.Etalement + 1;

                        continuer = true;
                        while (continuer)
                        {
                            Demande.MtPremierLoyer = MathExt.Round(
                                Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIALoyerIdentique(
                            Taux.TypeTaux, Demande.Periodicite, Taux.TauxCible, Demande.MtPrixAchat,
                            FraisDossier.GetMontantTotal(), FraisDossier.Etalement, Demande.MtDepot, Demande.MtValeurRachat, ii), this.PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
                            if (Demande.MtPremierLoyer > (Double)valeur)
                            {
                                ii++;
                            }
                            else
                            {
                                if (ii > FraisDossier.Etalement + 1 && Demande.MtPremierLoyer != (Double)valeur)
                                {
                                    ii--;
                                    Demande.MtPremierLoyer = MathExt.Round(
                                    Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIALoyerIdentique(
                                Taux.TypeTaux, Demande.Periodicite, Taux.TauxCible, Demande.MtPrixAchat,
                                FraisDossier.GetMontantTotal(), FraisDossier.Etalement, Demande.MtDepot, Demande.MtValeurRachat, ii), this.PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
                                }
                                continuer = false;
                            }
                        }
                        // The first rent changed, so tier 0's initial capital is recomputed from
                        // it.
                        this.UniteTarification.GetPalier(0).MtCRDInitial = GetCrdInitial(Taux.TxPeriodique);
                        valeur = Demande.MtPremierLoyer;
                    }
                    Paliers[numPalierModifie].setMontant((Double)valeur);
                    break;
                case  EDonneePalier.NbPeriode :
                    // Degressive: the first rent is recomputed for the new period count plus one.
                    if (Demande.StructureFinancier == EStructureFinancier.Degressif)
                    {
                        Demande.MtPremierLoyer = MathExt.Round(Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIALoyerIdentique(
                            Taux.TypeTaux, Demande.Periodicite, Taux.TauxCible, Demande.MtPrixAchat,
                            FraisDossier.GetMontantTotal(), FraisDossier.Etalement, Demande.MtDepot, Demande.MtValeurRachat, (Int32)valeur + 1), this.PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
                        this.UniteTarification.GetPalier(0).MtCRDInitial = GetCrdInitial(Taux.TxPeriodique);

                    }


        
                    Paliers[numPalierModifie].setNbPeriode((Int32)valeur);
                    break;
                case EDonneePalier.TauxPeriode :
                    Paliers[numPalierModifie].setTauxPeriode((Double)valeur);
                    break;
                case EDonneePalier.PremierLoyer :
                    // Le capital initial est recalculé avec ce premier loyer dans la boucle ci-dessous.
                    Demande.MtPremierLoyer = Convert.ToDouble(valeur);
                    break;
                case EDonneePalier.SANS_CONTROLE :
                    // Degressive: the first rent is recomputed over the current total duration.
                    if (Demande.StructureFinancier == EStructureFinancier.Degressif)
                    {
                        Demande.MtPremierLoyer = MathExt.Round(Pribenia.Tortetec.Metier.Financier.PrimitivesFinancieres.O_PRIBENIALoyerIdentique(
                            Taux.TypeTaux, Demande.Periodicite, Taux.TauxCible, Demande.MtPrixAchat,
                            FraisDossier.GetMontantTotal(), FraisDossier.Etalement, Demande.MtDepot, Demande.MtValeurRachat, this.GetDureeTotale()), this.PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
                        this.UniteTarification.GetPalier(0).MtCRDInitial = GetCrdInitial(Taux.TxPeriodique);

                    }
                    break;
                default:
                    throw new Exception("Donnée inconnue");
            }
            // Fees go back to their default spread; the loop below widens the spread as needed.
            FraisDossier.EtalerDefaut();
            continuer = true;
           
            while (continuer)
            {
                // Snapshot of duration, fee spread and fee total, used to tell whether this round
                // changed anything.
                Double tauxNominalPrecedent = Taux.TauxNominal;
                int dureeTotale = GetDureeTotale();
                int etalementCourant = FraisDossier.EtalementCourant;
                double montantFrais = FraisDossier.GetMontantTotal();
                UniteTarification.SetTauxPeriode(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));

                // Leasing and LOA always end on the discounted residual value net of the deposit,
                // as set up in InitLOALLD.
                if (Demande.ProduitFinancier != EProduitFinancier.Credit)
                {
                    UniteTarification.Paliers[UniteTarification.Paliers.Count - 1].MtCRDFinal = (Demande.MtValeurRachat - Demande.MtDepot) / (1 + Taux.TxPeriodique);
                }

                // SetPropagationCrdFinal is called from the recalculated tier when the modified
                // tier is at or after it, and SetPropagationCrdInitial when the modified tier is
                // at or before it (or for SANS_CONTROLE). A same-tier change runs both. An imposed
                // residual value has already set the capitals, so it skips the final-capital
                // propagation.
                if (numPalierModifie > numPalierRecalcule || numPalierModifie == numPalierRecalcule)
                {
                    if (donneeModifiee != EDonneePalier.VR_Calcule)
                    {
                        UniteTarification.SetPropagationCrdFinal(numPalierRecalcule);
                    }

                }
                if (numPalierModifie <= numPalierRecalcule || donneeModifiee == EDonneePalier.SANS_CONTROLE)
                {
                    UniteTarification.SetPropagationCrdInitial(numPalierRecalcule);
                }

                if (donneeModifiee == EDonneePalier.VR_Calcule)
                {
                    UniteTarification.Paliers[numPalierModifie].CalculerDonneePalier(EDonneePalier.Montant);
                    if (Paliers.Count > numPalierModifie + 1)
                    {
                        UniteTarification.Paliers[numPalierModifie + 1].CalculerDonneePalier(EDonneePalier.Montant);
                    }
                }

                UniteTarification.Paliers[numPalierRecalcule].CalculerDonneePalier(donneeRecalculee);
                // A duration change under a TEG or TAEG type re-searches the rate and forces
                // another round.
                if (dureeTotale != this.GetDureeTotale() && Taux.TypeTaux != ETypeTaux.Nominal)
                {
                    dureeTotale = GetDureeTotale();
                    RechercherTaux(Taux, Demande.PlageTaux, dureeTotale);
                    if (tauxNominalPrecedent != Taux.TauxNominal)
                    {
                        tauxNominalPrecedent = Taux.TauxNominal;
                        UniteTarification.SetTauxPeriode(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
                    }
                }
                else
                {
                    // Otherwise the fee contract's EtalerPlus is given tier 0's amount minus its
                    // interest on the lent value (rounded to 2 decimals), and its answer decides
                    // whether another round runs.
                    continuer = FraisDossier.EtalerPlus(
                        Paliers[0].GetMontant(PrecisionArrondiMnt) - (MathExt.Round(GetValeurPretee() * Paliers[0].GetTauxPeriode(), 2)) );
                    
                }
                // Any change in fee spread or fee total also forces another round.
                continuer = continuer || etalementCourant != FraisDossier.EtalementCourant || !(montantFrais == FraisDossier.GetMontantTotal());



            }

            // A recalculated period count is a whole number, so the tier's amount is recomputed
            // for that count.
            if (donneeRecalculee == EDonneePalier.NbPeriode)
            {
                UniteTarification.Paliers[numPalierRecalcule].CalculerDonneePalier(EDonneePalier.Montant);
            }
            
        }


        /// <summary>
        /// Controle si le montant immédiat est possible
        /// </summary>
        private void SetDonneePalierControleAmontMinimum(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            // Throws at once: TAR_81 when the same datum of the same tier is both imposed and
            // recalculated; TAR_117 when the down payment reaches the price; TAR_173 for a
            // negative first rent outside credit; TAR_84 when tier 0 gets fewer periods than the
            // longest fee spread.
            if (NePasControler)
            {
              return;
            }

            if (donneeModifiee == donneeRecalculee && numPalierModifie == numPalierRecalcule)
            {
                throw new FinancierException("TAR_81", ENiveauGravite.ANOMALIE);

            }

            if (Demande.MtApport >= Demande.MtPrixAchat)
            {
                throw new FinancierException("TAR_117", ENiveauGravite.ANOMALIE, Demande.MtPrixAchat, ELimite.Maxi );
            }
            if (Demande.MtPremierLoyer < 0 && Demande.ProduitFinancier != EProduitFinancier.Credit)
            {
                throw new FinancierException("TAR_173", ENiveauGravite.ANOMALIE, 0, ELimite.Mini);
            }




            if (donneeModifiee == EDonneePalier.NbPeriode && numPalierModifie == 0 && (Int32)valeur < FraisDossier.EtalementMaxi  && !NePasControler)
            {
                throw new FinancierException("TAR_84", ENiveauGravite.ANOMALIE, FraisDossier.EtalementMaxi, ELimite.Maxi);
            }

            // An amount imposed on the tier being recalculated must exceed its interest + 1, so
            // the capital decreases. For example, capital 10000 at 0.005 gives a threshold of 51.
            // The error reports the grid-based minimum from GetLimiteSouhaitMontant.
            if (donneeModifiee == EDonneePalier.Montant && numPalierModifie == numPalierRecalcule)
            {
                //On aura une erreur de validation Metier 
                Double wMontantMini = MathExt.Round(Paliers[numPalierModifie].GetMtCRDInitial() * Paliers[numPalierModifie].GetTauxPeriode() + 1, this.PrecisionArrondiMnt);
                if ((Double)valeur <= wMontantMini)
                {
                    Double valeurMini = GetLimiteSouhaitMontant(ELimite.Mini, numPalierModifie, donneeRecalculee);
                    throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, valeurMini, ELimite.Mini);
                }
            }

        }
        /// <summary>
        /// Controle si le montant immédiat est possible
        /// </summary>
        private FinancierException SetDonneePalierControleAmontDiffere(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            // Deferred upstream checks. The first failure is returned as an exception, at warning
            // level when errors are deferred; otherwise null is returned.
            int valeurMini;
            double valeurMini2;
            int valeurMaxi;
            FinancierException fe = null;

            if (donneeModifiee == EDonneePalier.NbPeriode || donneeModifiee == EDonneePalier.SANS_CONTROLE )
            {
                // SANS_CONTROLE uses the tier's current count, so only the duration bounds of the
                // present schedule are tested.
                int nbPeriodeDest = donneeModifiee == EDonneePalier.NbPeriode ? (Int32)valeur : Paliers[numPalierModifie].GetNbPeriode();
                //Mono Palier : Contrôle que la durée ne nuise pas à la durée limite maximum
                if (this.Paliers.Count <= 1 || this.Demande.StructureFinancier == EStructureFinancier.Compense)
                {
                    // Single tier or compensated structure: the whole duration after the change
                    // must stay within the grid bounds. For example, a total of 48 with tier 0
                    // going from 48 to 90 gives 90.
                    int periodeFinale = this.GetDureeTotale();
                    periodeFinale = periodeFinale + nbPeriodeDest - Paliers[numPalierModifie].GetNbPeriode();
                    if (periodeFinale < GetLimiteDureeTotale(ELimite.Mini))
                    {
                        fe = new FinancierException("TAR_74", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE,  GetLimiteDureeTotale(ELimite.Mini), ELimite.Mini, ENatureLimite.ApresModification);
                        return fe;
                    }
                    if (periodeFinale > GetLimiteDureeTotale(ELimite.Maxi))
                    {
                        fe = new FinancierException("TAR_75", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, GetLimiteDureeTotale(ELimite.Maxi), ELimite.Maxi, ENatureLimite.ApresModification);
                        return fe;

                    }
                    if (numPalierModifie == 1 && Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier == EStructureFinancier.Compense && nbPeriodeDest != 0)
                    {
                        fe = new FinancierException("TAR_80", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE);
                        return fe;
                    }
                }
                //Multi Paliers : Contrôle de la cohérence par rapport au second palier
                if (this.Paliers.Count > 1 && this.Demande.StructureFinancier != EStructureFinancier.Compense && donneeModifiee != EDonneePalier.SANS_CONTROLE)
                {
                    // Several tiers: a normal credit's last tier needs at least 2 periods. Outside
                    // duration-preserving mode, the count may not exceed GetLimiteSouhaitDureeMP.
                    if (Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier == EStructureFinancier.Normal  && numPalierModifie == (this.Paliers.Count - 1) && nbPeriodeDest < 2)
                    {
                        fe = new FinancierException("TAR_102", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, 2, ELimite.Mini);
                        return fe;
                    }
                    if (!ConseverDureeTotale)
                    {
                        valeurMaxi = GetLimiteSouhaitDureeMP(ELimite.Maxi, numPalierModifie, numPalierRecalcule);
                        if (nbPeriodeDest > valeurMaxi )
                        {
                            fe = new FinancierException("TAR_75", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMaxi, ELimite.Maxi);
                            return fe;
                        }

                        
                    }
                    
                    
                    
                }
            }
            //Contrôle le montant en fonction des coefficient du second palier : montant minimum
            if (donneeModifiee == EDonneePalier.Montant && donneeRecalculee != EDonneePalier.TauxPeriode && donneeRecalculee != EDonneePalier.CRDInitial)
            {
                // When the tier recalculates itself, an imposed amount is bounded by the amounts
                // at the grid's longest and shortest durations. When another tier is recalculated,
                // the multi-tier limits apply instead.
                if (numPalierModifie == numPalierRecalcule)
                {
                    valeurMini2 = GetLimiteSouhaitMontant(ELimite.Mini, numPalierModifie, donneeRecalculee);
                    if ((Double)valeur < valeurMini2)
                    {
                        fe = new FinancierException("TAR_118", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                        return fe;
                    }
                    valeurMini2= GetLimiteSouhaitMontant(ELimite.Maxi, numPalierModifie, donneeRecalculee);
                    if ((Double)valeur > valeurMini2)
                    {
                        fe = new FinancierException("TAR_119", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2 ,ELimite.Maxi);
                        return fe;
                    }

                }
                else
                {
                    if (Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
                    {
                        valeurMini2= GetLimiteSouhaitMontantMP(ELimite.Mini, numPalierModifie, numPalierRecalcule);
                        if ((Double)valeur < valeurMini2)
                        {
                            fe = new FinancierException("TAR_118", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                            return fe;
                        }
                        valeurMini2 = GetLimiteSouhaitMontantMP(ELimite.Maxi, numPalierModifie, numPalierRecalcule);
                        if ((Double)valeur > valeurMini2)
                        {
                            fe = new FinancierException("TAR_119", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                            return fe;
                        }
                    }
                    
                }
                // Single tier or compensated structure: the amount must also cover the tier's
                // interest + 1.
                if (Paliers.Count <= 1 || this.Demande.StructureFinancier == EStructureFinancier.Compense)
                {
                    Double montantMini = MathExt.Round(Paliers[numPalierModifie].GetMtCRDInitial() * Paliers[numPalierModifie].GetTauxPeriode() + 1);
                    if ((Double)valeur < montantMini)
                    {
                        fe = new FinancierException("TAR_118", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, montantMini, ELimite.Mini);
                        return fe;
                    }
                }
            }
            // Solving the rate is possible only on a single tier or a compensated structure;
            // otherwise TAR_146 is returned. The reference amount must lie between the amounts at
            // the rate floor and just under the usury ceiling.
            if (donneeRecalculee == EDonneePalier.TauxPeriode)
            {
                if (Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
                {
                    fe = new FinancierException("TAR_146", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE );
                        
                    return fe;

                }
                Double montantRef = 0;
                if (donneeModifiee != EDonneePalier.Montant)
                {
                    montantRef = Paliers[0].GetMontant(PrecisionArrondiMnt);
                }
                else
                {
                    montantRef = (Double)valeur;
                }
                valeurMini2 = GetLimiteSouhaitMontant(ELimite.Mini, numPalierModifie, donneeRecalculee);
                if (montantRef < valeurMini2)
                {
                    fe = new FinancierException("TAR_118", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                    return fe;
                }
                valeurMini2 = GetLimiteSouhaitMontant(ELimite.Maxi, numPalierModifie, donneeRecalculee);
                if (montantRef > valeurMini2)
                {
                    fe = new FinancierException("TAR_119", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                    return fe;
                }

            }
            // An imposed residual value must lie between the values that GetLimiteSouhaitVR
            // derives from the tier's amount bounds.
            if (donneeModifiee == EDonneePalier.VR_Calcule)
            {
                valeurMini2 = GetLimiteSouhaitVR(ELimite.Maxi, numPalierModifie, donneeRecalculee);
                if ( (Double)valeur > valeurMini2)
                {
                    fe = new FinancierException("TAR_165", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                    return fe;
                }
                valeurMini2 = GetLimiteSouhaitVR(ELimite.Mini, numPalierModifie, donneeRecalculee);
                if ((Double)valeur < valeurMini2)
                {
                    fe = new FinancierException("TAR_166", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                    return fe;
                }
            }
            return fe;
        }

        /// <summary>
        /// Throwing variant of the upstream period-count, amount and rate-solve checks. It runs
        /// only when controls are on.
        /// </summary>
        private void SetDonneePalierControlePreAval(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            if (NePasControler)
            {
                return;
            }
            Double valeurMini2;
            //Controle la durée en fonction de la durée limite maximum 
            if (donneeModifiee == EDonneePalier.NbPeriode)
            {
                if (numPalierModifie == 0 && (Int32)valeur < FraisDossier.EtalementMaxi && !NePasControler)
                {
                    throw new FinancierException("TAR_84", ENiveauGravite.ANOMALIE, FraisDossier.EtalementMaxi, ELimite.Maxi);
                }
                //Mono Palier : 
                if (this.Paliers.Count <= 1 || this.Demande.StructureFinancier == EStructureFinancier.Compense)
                {
                    int periodeFinale = this.GetDureeTotale() + (Int32)valeur - Paliers[numPalierModifie].GetNbPeriode();
                    if (periodeFinale < GetLimiteDureeTotale(ELimite.Mini))
                    {

                        throw new FinancierException("TAR_74", ENiveauGravite.ANOMALIE,  GetLimiteDureeTotale(ELimite.Mini), ELimite.Mini, ENatureLimite.ApresModification);
                    }
                    if (periodeFinale > GetLimiteDureeTotale(ELimite.Maxi))
                    {

                        throw new FinancierException("TAR_75", ENiveauGravite.ANOMALIE,  GetLimiteDureeTotale(ELimite.Maxi), ELimite.Maxi, ENatureLimite.ApresModification);

                    }
                    if (numPalierModifie == 1 && Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier == EStructureFinancier.Compense && (Int32)valeur != 0)
                    {
                        throw new FinancierException("TAR_80", ENiveauGravite.ANOMALIE);
                    }
                }
                //Multi Paliers : Contrôle de la cohérence par rapport au second palier
                if (this.Paliers.Count > 1 && this.Demande.StructureFinancier != EStructureFinancier.Compense)
                {
                    if (Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier ==EStructureFinancier.Normal && numPalierModifie == (this.Paliers.Count - 1) && (Int32)valeur < 2)
                    {
                        throw new FinancierException("TAR_102", ENiveauGravite.ANOMALIE );
                    }
     


                    valeurMini2 = GetLimiteSouhaitDureeMP(ELimite.Maxi, numPalierModifie, numPalierRecalcule);
                    if ((Int32)valeur > valeurMini2)
                    {
                        throw new FinancierException("TAR_75", ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                    }
                }
            }
            //Contrôle le montant en fonction des coefficient du second palier
            if (donneeModifiee == EDonneePalier.Montant && donneeRecalculee != EDonneePalier.TauxPeriode)
            {
                if (numPalierModifie == numPalierRecalcule)
                {
                    valeurMini2 = GetLimiteSouhaitMontant(ELimite.Mini, numPalierModifie, donneeRecalculee);
                    if ((Double)valeur < valeurMini2)
                    {
                        throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                    }
                    valeurMini2= GetLimiteSouhaitMontant(ELimite.Maxi, numPalierModifie, donneeRecalculee);
                    if ((Double)valeur > valeurMini2)
                    {
                        throw new FinancierException("TAR_119", ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                    }

                }
                else
                {
                    if (Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
                    {
                        valeurMini2= GetLimiteSouhaitMontantMP(ELimite.Mini, numPalierModifie, numPalierRecalcule);
                        if ((Double)valeur < valeurMini2)
                        {
                            throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Mini);
                        }
                        valeurMini2= GetLimiteSouhaitMontantMP(ELimite.Maxi, numPalierModifie, numPalierRecalcule);
                        if ((Double)valeur > valeurMini2)
                        {
                            throw new FinancierException("TAR_119", ENiveauGravite.ANOMALIE, valeurMini2, ELimite.Maxi);
                        }
                    }
                    
                }
                if (Paliers.Count <= 1 || this.Demande.StructureFinancier == EStructureFinancier.Compense)
                {
                    Double montantMini = MathExt.Round(Paliers[numPalierModifie].GetMtCRDInitial() * Paliers[numPalierModifie].GetTauxPeriode() + 1);
                    if ((Double)valeur < montantMini)
                    {
                        throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, montantMini, ELimite.Mini);
                    }
                }
            }
            if (donneeRecalculee == EDonneePalier.TauxPeriode)
            {
                if (Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
                {
                    throw new FinancierException("TAR_146", ENiveauGravite.ANOMALIE );
                    

                }
                Double montantRef = 0;
                if (donneeModifiee != EDonneePalier.Montant)
                {
                    montantRef = Paliers[0].GetMontant(PrecisionArrondiMnt);
                }
                else
                {
                    montantRef = (Double)valeur;
                }


            }
        }

        /// <summary>
        /// Downstream rate checks against the request's two limits: TauxLimite[0] is a floor and
        /// TauxLimite[1] a usury ceiling, and a target of 0 disables either one. Below the floor,
        /// the nominal rate is raised in at most ten steps of 0.001, and TAR_91 is returned if it
        /// is still more than 0.003 away. Above the ceiling, the rate is solved to the ceiling
        /// minus TAUX_USUREDELTAINF. The nominal rate is pushed into the unit only when no error is
        /// returned.
        /// </summary>
        private FinancierException SetDonneePalierControleAvalDiffere(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            Double valeurRef,val1, val2;
           
            int ii = 0;
            FinancierException fe = null;
            valeurRef = GetTauxNominalExact();

            // The floor is compared in its own rate type: the construction TEG or TAEG, or the
            // exact nominal rate.
            if (Demande.TauxLimite[0].TypeTaux != ETypeTaux.Nominal)
            {
                valeurRef = GetTegTaegMoyenConstruction(Taux.TauxNominal, Demande.TauxLimite[0].TypeTaux);
            }
            if (valeurRef < Demande.TauxLimite[0].TauxCible && Demande.TauxLimite[0].TauxCible !=0 )
            {
                ii = 0;
                while (valeurRef < Demande.TauxLimite[0].TauxCible && ii < 10)
                {
                    Taux.TauxNominal += 0.001;
                    if (Demande.TauxLimite[0].TypeTaux != ETypeTaux.Nominal)
                    {
                        valeurRef = GetTegTaegMoyenConstruction(Taux.TauxNominal, Demande.TauxLimite[0].TypeTaux);
                    }
                    else
                    {
                        valeurRef = GetTauxNominalMoyen();
                    }
                    ii++;

                }
                if (Math.Abs(valeurRef - Demande.TauxLimite[0].TauxCible) > 0.003)
                {
                    fe = new FinancierException("TAR_91", DiffererLesErreurs ?  ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, Demande.TauxLimite[0].TauxCible, ELimite.Mini);

                    return fe;
                }
            }

            // The ceiling is first tested on the TEG, whatever the ceiling's own type, and is then
            // checked again in its own type after solving.
            val1 = GetTegTaegMoyenConstruction(Taux.TauxNominal, ETypeTaux.Teg);
            if (val1 > Demande.TauxLimite[1].TauxCible && Demande.TauxLimite[1].TauxCible != 0 )
            {
                // Flags the rate as forced to the ceiling; the flag is cleared when the ceiling is
                // not exceeded.
                Taux.TauxForceMaxi = true;
                val2 = Demande.TauxLimite[1].TauxCible - TL3Constante.TAUX_USUREDELTAINF;
                SetDonneePalierTeg(val2, Demande.TauxLimite[1].TypeTaux, numPalierModifie, donneeModifiee, valeur, numPalierRecalcule, donneeRecalculee);
                if (Demande.TauxLimite[1].TypeTaux == ETypeTaux.Nominal)
                {
                    val1 = Taux.TauxNominal;
                }
                else
                {
                    val1 = GetTegTaegMoyenConstruction(Taux.TauxNominal, Demande.TauxLimite[1].TypeTaux);
                }

                if (val1 > Demande.TauxLimite[1].TauxCible && Demande.TauxLimite[1].TauxCible != 0)
                {

                    fe = new FinancierException("TAR_RM_14", DiffererLesErreurs ? ENiveauGravite.AVERTISSEMENT : ENiveauGravite.ANOMALIE, Demande.TauxLimite[1].TauxCible - TL3Constante.TAUX_USUREDELTAINF, ELimite.Maxi);
                    return fe;
                }
            }
            else
            {
                this.Taux.TauxForceMaxi = false;

            }
            UniteTarification.SetNouveauTaux(Taux.TxPeriodique, GetCrdInitial(Taux.TxPeriodique));
            return fe;
        }



        /// <summary>
        /// Final checks that throw: TAR_148 for a negative average nominal rate; TAR_116 for a
        /// negative recalculated amount; TAR_118 for a tier paying less than its interest, unless
        /// anatocism is allowed. For several non-compensated tiers, it then runs either the
        /// progressive control or tier 0's minimum-amount check.
        /// </summary>
        private void SetDonneePalierControleAval(int numPalierModifie, EDonneePalier donneeModifiee, Object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            if (GetTauxNominalMoyen() < 0)
            {
                throw new FinancierException("TAR_148", ENiveauGravite.ANOMALIE);
                
            }
            if (GetDonneePalier(numPalierRecalcule, EDonneePalier.Montant) < 0)
            {
                throw new FinancierException("TAR_116", ENiveauGravite.ANOMALIE);

            }


            Double c,a;
            foreach (TL3Palier palier in Paliers)
            {
                // Interest is taken on each tier's initial capital at the modified tier's periodic
                // rate.
                a = MathExt.Round(palier.GetMtCRDInitial() * Paliers[numPalierModifie].GetTauxPeriode(), PrecisionArrondiMnt );
                c = MathExt.Round(palier.GetMontant(PrecisionArrondiMnt), PrecisionArrondiMnt);
                 if (c < a && ! AutoriserAnatocisme)
                 {
                     throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, a, ELimite.Mini);
                 }
            }


            if (Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
            {
                if (ControlerProgressivif)
                {
                    ControlProgressif.Controler(this);
                    return;
                }
                else
                {
                    // Tier 0 must cover its interest + 1 plus its share of the fees spread over
                    // the longest spread, as given by GetLimiteMiniMontantPalierMP.
                    c = MathExt.Round(Paliers[0].GetMontant(PrecisionArrondiMnt), PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
                    Double dmini = GetLimiteMiniMontantPalierMP(this, 0);
                    if (c < dmini)
                    {
                        throw new FinancierException("TAR_118", ENiveauGravite.ANOMALIE, dmini, ELimite.Mini);
                    }

                }
            }

        }

        /// <summary>
        /// Rounds every unit tier amount, away from zero, at the money precision. For a degressive
        /// structure it also copies tier 0's amount into the first rent.
        /// </summary>
        private void FinalisationTarification(int numPalierModifie, EDonneePalier donneeModifiee, object valeur, int numPalierRecalcule, EDonneePalier donneeRecalculee)
        {
            foreach (TL2Palier palier in UniteTarification.Paliers)
            {
                palier.Montant = MathExt.Round(palier.Montant, PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
            }
            if (Demande.StructureFinancier == EStructureFinancier.Degressif)
            {
                Demande.MtPremierLoyer = UniteTarification.Paliers[0].Montant;
            }
        }



        /// <summary>
        /// Copies the request, the fee contract and the tier wrappers (with amounts already rounded
        /// to the money precision) and loads them into a new pricing without controls. Limit
        /// searches can then recalculate on the clone freely.
        /// </summary>
        private TL3Tarification ClonerTarification()
        {
            TL3Demande demandeClone;
            TL3FraisDossier fraisClone;
            IList<TL3Palier> paliersClones = new List<TL3Palier>();
            TL3Palier palier;

            demandeClone = Demande.Clone();
            fraisClone = FraisDossier.Clone();
            foreach (TL3Palier p in Paliers)
            {
                palier = new TL3Palier();
                palier.SetIndPalier(p.GetIndPalier());
                palier.setMontant(p.GetMontant(PrecisionArrondiMnt));
                palier.setMtCRDInitial(p.GetMtCRDInitial());
                palier.setMtCRDFinal(p.GetMtCRDFinal());
                palier.setNbPeriode(p.GetNbPeriode());
                palier.setTauxPeriode(p.GetTauxPeriode());
                palier.setPeriodicite(p.GetPeriodicite());
                paliersClones.Add(palier);
            }
            TL3Loader tl3loader = new TL3Loader();
            return tl3loader.LoadTarificationNoControl(demandeClone, fraisClone, paliersClones);
        }



        /// <summary>
        /// Finds an amount limit for a tier by recalculating a clone. For a recalculated count, the
        /// tier is set to the grid's longest duration (Mini), the fee spread (MaxiLegal) or the
        /// shortest duration (Maxi), minus the periods outside it, and the resulting amount is
        /// read. For a recalculated rate, the clone is priced at the floor (Mini) or just under the
        /// ceiling (Maxi). Any other case returns 0.
        /// </summary>
        private Double GetLimiteSouhaitMontant(ELimite typeLimite, int numPalier, EDonneePalier donneeRecalculee)
        {
            int valeurLimite = 0, duree = 0;
            TL3Tarification tarClone = ClonerTarification();
            // duree counts every period outside this tier, deferral and first-rent period
            // included. For example, a total of 48 with tier 0 at 36 gives 12, so a grid maximum
            // of 60 sets tier 0 to 48.
            duree = tarClone.GetDureeTotale() - tarClone.Paliers[numPalier].GetNbPeriode();
            if (donneeRecalculee == EDonneePalier.NbPeriode)
            {
                if (typeLimite == ELimite.Mini)
                {
                    valeurLimite = Demande.PlageTaux[Demande.PlageTaux.Count - 1].DureeMaxi - duree;
                }
                if (typeLimite == ELimite.MaxiLegal)
                {
                    valeurLimite = FraisDossier.EtalementMaxi - duree;
                }
                if (typeLimite == ELimite.Maxi)
                {
                    valeurLimite = Demande.PlageTaux[0].DureeMini - duree;
                }
                // Control failures on the clone are ignored; the amount the clone reached is
                // returned anyway.
                try
                {
                    tarClone.SetDonneePalier(numPalier, EDonneePalier.NbPeriode, valeurLimite, numPalier, EDonneePalier.Montant);
                }
                catch (FinancierException)
                {
                }
                
                return tarClone.GetDonneePalier(numPalier, EDonneePalier.Montant);

            }
            else if (donneeRecalculee == EDonneePalier.TauxPeriode)
            {
                
                if (typeLimite == ELimite.Mini)
                {
                    tarClone.Taux.TypeTaux = Demande.TauxLimite[0].TypeTaux;
                    tarClone.Taux.TauxCible = Demande.TauxLimite[0].TauxCible;
                    // A one-range grid at the limit rate makes the clone's rate search return that
                    // rate for any duration inside the range.
                    tarClone.Demande.PlageTaux = new List<TL3PlageTaux>() { new TL3PlageTaux(12, 120, tarClone.Taux.TauxCible) };
                    tarClone.Demande.TypeTaux = Demande.TauxLimite[0].TypeTaux;
                    tarClone.SetDonneePalier(0, EDonneePalier.SANS_CONTROLE, 0, 0, EDonneePalier.Montant);
                    return tarClone.GetDonneePalier(numPalier, EDonneePalier.Montant);

                }
                if (typeLimite == ELimite.Maxi)
                {
                    tarClone.Taux.TypeTaux = Demande.TauxLimite[1].TypeTaux;
                    tarClone.Taux.TauxCible = Demande.TauxLimite[1].TauxCible - TL3Constante.TAUX_USUREDELTAINF; ;
                    tarClone.Demande.PlageTaux = new List<TL3PlageTaux>() { new TL3PlageTaux(12, 120, tarClone.Taux.TauxCible) };
                    tarClone.Demande.TypeTaux = Demande.TauxLimite[1].TypeTaux;
                    tarClone.SetDonneePalier(0, EDonneePalier.SANS_CONTROLE, 0, 0, EDonneePalier.Montant);
                    return tarClone.GetDonneePalier(numPalier, EDonneePalier.Montant);

                }

            }
            return 0;

        }

        /// <summary>
        /// Calcul du montant minimum d'un palier
        /// Un calcul différent est effectué sur le premier palier
        /// </summary>
        private Double GetLimiteMiniMontantPalierMP(TL3Tarification tarif, int numPalier)
        {
            // With anatocism, the minimum is the raw fee amount: base × rate% + forfait. Otherwise
            // it is interest + 1, plus, for tier 0, the fee amount clamped to MtMini..MtMaxi and
            // divided by the longest spread. For example, a base of 10000 at 1% + forfait 50 gives
            // 150, or 25 over 6 periods; capital 10000 at 0.005 gives 51; the minimum is 76.
            Double mt = 0;
            if (AutoriserAnatocisme )
            {
                mt = tarif.FraisDossier.MtAssiette * tarif.FraisDossier.Taux / 100 + tarif.FraisDossier.MtForfaitaire;
                return MathExt.Round(mt);
            }
            Double montantMini2 = MathExt.Round(tarif.Paliers[numPalier].GetMtCRDInitial() * tarif.Paliers[numPalier].GetTauxPeriode() + 1);
            if (numPalier == 0)
            {
                mt = tarif.FraisDossier.MtAssiette * tarif.FraisDossier.Taux / 100 + tarif.FraisDossier.MtForfaitaire;
                if (mt > tarif.FraisDossier.MtMaxi)
                {
                    mt = tarif.FraisDossier.MtMaxi;
                }
                if (mt < tarif.FraisDossier.MtMini)
                {
                    mt = tarif.FraisDossier.MtMini;
                }
                mt = MathExt.Round((mt / tarif.FraisDossier.EtalementMaxi), this.PrecisionArrondiMnt, MidpointRounding.AwayFromZero);
            }
            else
            {
                mt = 0;
            }
            return MathExt.Round(montantMini2 + mt);
        }

        /// <summary>
        /// Donne le CRD mini  autorisé d'un palier 
        /// Calcul le montant minimum à partir de la fonction GetLimiteMiniMontantPalierMP et retourne le CRD par calcul simulé d'une tarification (CreationTarification(Montant))
        /// </summary>
        private Double GetLimiteMiniCrdPalierMP(TL3Tarification tarif, int numPalier)
        {
            TL2Palier tl2palier;
            Double montantMini;
            Double crdMini;
            // Works on a clone of the unit tier, so the live unit is not changed.
            montantMini = GetLimiteMiniMontantPalierMP(tarif, numPalier);
            tl2palier = new TL2Palier();
            tl2palier = tarif.UniteTarification.Paliers[numPalier].Clone();
            tl2palier.Montant = montantMini;
            tl2palier.CalculerDonneePalier(EDonneePalier.CRDFinal);
            crdMini = tl2palier.MtCRDFinal;
            return crdMini;
        }



        /// <summary>
        /// Calcul la durée maxi autorisée sur un palier
        /// Pour cela le calcul est effectué sur un palier complémentaire
        /// </summary>
        private int GetLimiteMaxiDureeMP2(int numPalier, TL3Tarification tarif, Double crdInitial, Double crdFinal, Double montant)
        {
            // Longest period count for a tier going from crdInitial to crdFinal with the given
            // amount. It is the unit's solved count minus one, capped so the whole duration stays
            // within the grid maximum. For example, with a maximum of 84, this pricing 48 long and
            // the tier at 24, the tier may have at most 60.
            int nbper = 0;

            TL2Palier tl2palier;
            tl2palier = new TL2Palier();
            tl2palier = tarif.UniteTarification.Paliers[numPalier].Clone();
            tl2palier.MtCRDInitial = crdInitial;
            tl2palier.MtCRDFinal = crdFinal;
            tl2palier.Montant = montant;
            tl2palier.CalculerDonneePalier(EDonneePalier.NbPeriode);
            nbper = tl2palier.NbPeriode - 1;

            int nbperpossmax = tarif.GetLimiteDureeTotale(ELimite.Maxi);
            int nbperencours = GetDureeTotale();
            nbperencours -= tarif.Paliers[numPalier].GetNbPeriode();
            if (nbper > nbperpossmax - nbperencours)
            {
                nbper = nbperpossmax - nbperencours;
            }
            return nbper;
        }

        /// <summary>
        /// Smallest amount for a tier starting near crdInitial. With anatocism, it is the amount
        /// recomputed from that capital. Otherwise the capital is raised by 1 at a time, from
        /// crdInitial + 1, until the rounded amount covers interest + 1. The method writes into the
        /// clone's unit tier.
        /// </summary>
        private Double GetLimiteMiniMontantMP(int numPalierModifie, TL3Tarification tarClone, Double crdInitial)
        {
            Double montant = 0;
            Boolean bo = true;
            Double crdref;
            crdref = crdInitial;
            if (AutoriserAnatocisme)
            {
                tarClone.UniteTarification.Paliers[numPalierModifie].MtCRDInitial = crdref;
                tarClone.UniteTarification.Paliers[numPalierModifie].CalculerDonneePalier(EDonneePalier.Montant);
                montant = MathExt.Round(tarClone.UniteTarification.Paliers[numPalierModifie].Montant, PrecisionArrondiMnt);
            }
            else
            {
                while (bo)
                {
                    crdref += 1;
                    tarClone.UniteTarification.Paliers[numPalierModifie].MtCRDInitial = crdref;
                    tarClone.UniteTarification.Paliers[numPalierModifie].CalculerDonneePalier(EDonneePalier.Montant);
                    montant = MathExt.Round(tarClone.UniteTarification.Paliers[numPalierModifie].Montant, PrecisionArrondiMnt);
                    bo = MathExt.Round(crdref * tarClone.Paliers[numPalierModifie].GetTauxPeriode() + 1, PrecisionArrondiMnt) > montant;
                }
            }
            return montant;
        }

        /// <summary>
        /// Only the maximum is computed (the minimum is 0), and only for adjacent tiers; otherwise
        /// TAR_120 is thrown. Tier 0 recalculating another tier keeps its amount and aims 100 above
        /// that tier's final capital. Tier 0 recalculating itself uses its minimum amount. Tier 1
        /// recalculating tier 0 starts from the capital tier 0 leaves at its minimum. Any other
        /// pair gives 0.
        /// </summary>
        private Int32 GetLimiteSouhaitDureeMP(ELimite typeLimite, int numPalierModifie, int numPalierRecalcule)
        {
            if (Math.Abs( numPalierModifie - numPalierRecalcule) > 1)
            {
                throw new FinancierException("TAR_120", ENiveauGravite.ANOMALIE);
            }
            int valeurLimite = 0; ;
            TL3Tarification tarClone = ClonerTarification();

            if (typeLimite == ELimite.Maxi)
            {
                if (numPalierModifie == 0 && numPalierRecalcule >= 0)
                {
                    valeurLimite = GetLimiteMaxiDureeMP2(numPalierModifie, tarClone, tarClone.Paliers[numPalierModifie].GetMtCRDInitial(), tarClone.Paliers[numPalierRecalcule].GetMtCRDFinal() + 100, tarClone.Paliers[numPalierModifie].GetMontant(PrecisionArrondiMnt));
                }
                if (numPalierModifie == numPalierRecalcule)
                {
                    valeurLimite = GetLimiteMaxiDureeMP2(numPalierModifie, tarClone, tarClone.Paliers[numPalierModifie].GetMtCRDInitial(), tarClone.Paliers[numPalierModifie].GetMtCRDFinal(), GetLimiteMiniMontantPalierMP(tarClone, numPalierModifie));
                }
                if (numPalierModifie == 1 && numPalierRecalcule == 0)
                {
                    Double initial = GetLimiteMiniCrdPalierMP(tarClone, numPalierRecalcule);
                    valeurLimite = GetLimiteMaxiDureeMP2(numPalierModifie, tarClone, initial, tarClone.Paliers[numPalierModifie].GetMtCRDFinal(), tarClone.Paliers[numPalierModifie].GetMontant(PrecisionArrondiMnt ));
                }
            }
            return valeurLimite;
        }

        /// <summary>
        /// Amount bounds for a tier when a neighbouring tier is recalculated. For Maxi, the other
        /// tier is set to its minimum on a clone and this tier's resulting amount is read; only
        /// tier 0 / tier 1 pairs are handled, and others get 999999. For Mini, it is tier 0's
        /// minimum amount, or, for tier 1 recalculating tier 0, the smallest amount ending 100
        /// above its final capital; otherwise 0.
        /// </summary>
        private Double GetLimiteSouhaitMontantMP(ELimite typeLimite, int numPalierModifie, int numPalierRecalcule)
        {
            Double valeurLimite = 0;
            TL3Tarification tarClone = ClonerTarification();
            int nbperence = tarClone.GetDureeTotale();
            int nbpermod = tarClone.Paliers[numPalierModifie].GetNbPeriode();

            if (typeLimite == ELimite.Maxi)
            {
                if (numPalierModifie == 0 && tarClone.Paliers.Count() > 1)
                {
                    valeurLimite = GetLimiteMiniMontantMP(1, tarClone, tarClone.Paliers[1].GetMtCRDFinal() + 100);
                    tarClone.SetDonneePalier(1, EDonneePalier.Montant, valeurLimite, 0, EDonneePalier.Montant);
                    return tarClone.Paliers[0].GetMontant(PrecisionArrondiMnt);
                }
                if (numPalierModifie == 1 && numPalierRecalcule == 0)
                {
                    valeurLimite = GetLimiteMiniMontantPalierMP(tarClone, numPalierRecalcule);
                    tarClone.SetDonneePalier(0, EDonneePalier.Montant, valeurLimite, 1, EDonneePalier.Montant);
                    return tarClone.Paliers[1].GetMontant(PrecisionArrondiMnt);
                }
                return 999999;
            }
            else if (typeLimite == ELimite.Mini)
            {
                if (numPalierModifie == 0 && Paliers.Count > 1 && Demande.StructureFinancier != EStructureFinancier.Compense)
                {
                    return GetLimiteMiniMontantPalierMP(tarClone, numPalierModifie);
                }
                else if (numPalierModifie == 1 && numPalierRecalcule == 0)
                {
                    return GetLimiteMiniMontantMP(numPalierModifie, tarClone, Paliers[1].GetMtCRDFinal() + 100);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Residual-value bounds read on a clone through VR_Calcule. Mini imposes the tier's
        /// maximum amount less 0.01; Maxi imposes its minimum amount plus 0.01. The next tier is
        /// recalculated in both cases.
        /// </summary>
        private Double GetLimiteSouhaitVR(ELimite typeLimite, int numPalier, EDonneePalier donneeRecalculee)
        {
            
            Double valeurLimite  = 0;
            TL3Tarification tarClone = ClonerTarification();

            if (typeLimite == ELimite.Mini)
            {
                valeurLimite = GetLimiteSouhaitMontantMP(ELimite.Maxi, numPalier, numPalier + 1) - 0.01;
                tarClone.SetDonneePalier(numPalier, EDonneePalier.Montant, valeurLimite, numPalier + 1, EDonneePalier.Montant);
                return tarClone.GetDonneePalier(numPalier, EDonneePalier.VR_Calcule);
            }
            else if (typeLimite == ELimite.Maxi)
            {
                valeurLimite = GetLimiteSouhaitMontantMP(ELimite.Mini, numPalier, numPalier + 1) + 0.01;
                tarClone.SetDonneePalier(numPalier, EDonneePalier.Montant, valeurLimite, numPalier + 1, EDonneePalier.Montant);
                return tarClone.GetDonneePalier(numPalier, EDonneePalier.VR_Calcule);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Merges tier indPalier in the unit; tier 0 cannot be merged (TAR_82). It then rebuilds
        /// the wrappers and recalculates without changing data, so the controls run on the result.
        /// </summary>
        public void FusionnerPalier(int indPalier)
        {
            if (indPalier == 0)
            {
                throw new FinancierException("TAR_82", ENiveauGravite.ANOMALIE);
            }
            this.UniteTarification.FusionnerPalier(indPalier);
            this.Paliers = new List<TL3Palier>();
            int i = 0;
            foreach (TL2Palier palier in UniteTarification.Paliers)
            {
                TL3Palier tl3Palier = new TL3Palier(UniteTarification.GetPalier(i));
                tl3Palier.SetIndPalier(i);
                Paliers.Add(tl3Palier);
                i++;
            }
            this.SetDonneePalier(0, EDonneePalier.SANS_CONTROLE, null, 0, EDonneePalier.Montant);
        }
        /// <summary>
        /// Splits a tier in the unit after periode periods and rebuilds the wrappers; amounts are
        /// not recalculated here. The split is refused: at the tier limit (TAR_105); when the
        /// second part would keep exactly 1 period, outside compensated credit (TAR_83); for
        /// degressive structures (TAR_89); and when a normal credit's last tier would keep fewer
        /// than 2 periods (TAR_102).
        /// </summary>
        public void ScinderPalier(int indPalier, int periode)
        {
            if (Paliers.Count == TL3Constante.SEUIL_MAXPALIER)
            {
                throw new FinancierException("TAR_105", ENiveauGravite.ANOMALIE);
            }
            if (Demande.ProduitFinancier != EProduitFinancier.Credit || Demande.StructureFinancier != EStructureFinancier.Compense)
            {
                if (UniteTarification.GetPalier(indPalier).NbPeriode - periode == 1)
                {
                    throw new FinancierException("TAR_83", ENiveauGravite.ANOMALIE);
                }
            }
            if (Demande.StructureFinancier == EStructureFinancier.Degressif)
            {
                throw new FinancierException("TAR_89", ENiveauGravite.ANOMALIE);
            }
            if (Demande.ProduitFinancier == EProduitFinancier.Credit && Demande.StructureFinancier == EStructureFinancier.Normal && indPalier == Paliers.Count - 1 && (Paliers[indPalier].GetNbPeriode() - periode) < 2)
            {
                throw new FinancierException("TAR_102", ENiveauGravite.ANOMALIE);
            }

            // A first-tier split shorter than the longest fee spread is widened to it. For
            // example, a split at 3 with a spread of 6 happens at 6.
            if (indPalier == 0 && periode < FraisDossier.EtalementMaxi && Demande.StructureFinancier != EStructureFinancier.Compense && !NePasControler)
            {
                periode=FraisDossier.EtalementMaxi;
            }

            UniteTarification.ScinderPalier(indPalier, periode);

            Paliers = new List<TL3Palier>();
            int i = 0;
            foreach (TL2Palier palier in UniteTarification.Paliers)
            {
                TL3Palier tl3Palier = new TL3Palier(UniteTarification.GetPalier(i));
                tl3Palier.SetIndPalier(i);
                Paliers.Add(tl3Palier);
                i++;

            }
        }

        /// <summary>
        /// Amount actually lent, used as the base of the TEG. For credit it is price − down
        /// payment; otherwise price − first rent − deposit. Fees are not included.
        /// </summary>
        public Double GetValeurPretee()
        {
            if (Demande.ProduitFinancier == EProduitFinancier.Credit)
            {
                return MathExt.Round(Demande.MtPrixAchat - Demande.MtApport, this.PrecisionArrondiMnt); 
            }
            else
            {
                return MathExt.Round(Demande.MtPrixAchat - Demande.MtPremierLoyer - Demande.MtDepot,this.PrecisionArrondiMnt);
            }
        }
        private Double GetValeurFinale()
        {
            return Paliers[Paliers.Count - 1].GetMtCRDFinal();
        }

        /// <summary>
        /// Total duration as counted throughout: tier periods, plus 1 for the leasing or LOA first
        /// rent, plus the deferral. For example, leasing tiers 12 and 24 with a deferral of 2 give
        /// 39.
        /// </summary>
        public int GetDureeTotale()
        {
            int wNomBPeriode = 0;
            foreach (TL3Palier palier in Paliers)
            {
               wNomBPeriode += palier.GetNbPeriode();
            }
            if (Demande.ProduitFinancier != EProduitFinancier.Credit)
            {
                wNomBPeriode += 1;
            }
            if (Demande.Report> 0)
            {
                wNomBPeriode += Demande.Report;
            }
            return wNomBPeriode;
        }

        /// <summary>
        /// Cost of the financing: the sum of period count × (amount × tauxTVALoyer, rounded), minus
        /// the price. Credit adds back the down payment; leasing and LOA add the first rent and the
        /// residual value. For example, credit 12 × 100 + 24 × 50, factor 1, price 2000 and no down
        /// payment give 400.
        /// </summary>
        public Double GetCoutTotal(Double mtPrixAchatTTC, Double tauxTVALoyer)
        {
            Double montant = 0;
            foreach (TL3Palier palier in Paliers)
            {
                montant += palier.GetNbPeriode() * MathExt.Round(palier.GetMontant(PrecisionArrondiMnt) * tauxTVALoyer, PrecisionArrondiMnt );

            }
            if (Demande.ProduitFinancier == EProduitFinancier.Credit)
            {
                montant = montant - mtPrixAchatTTC + Demande.MtApport;
            }
            else
            {
                montant = montant + MathExt.Round((Demande.MtPremierLoyer + Demande.MtValeurRachat) * tauxTVALoyer, PrecisionArrondiMnt ) - mtPrixAchatTTC;
            }
            return MathExt.Round(montant, PrecisionArrondiMnt );
        }

        /// <summary>
        /// Cost minus fees, rounded with Math.Round, which by default rounds midpoints to even.
        /// </summary>
        public Double GetTotalInteret(Double mtPrixAchatTTC, Double tauxTVALoyer)
        {
            return Math.Round(GetCoutTotal(mtPrixAchatTTC, tauxTVALoyer) - FraisDossier.GetMontantTotal(), 2);
        }




        /// <summary>
        /// Rejects a budget above the amount at the shortest duration (TAR_73) or below the amount
        /// at the longest duration (TAR_72). Each bound builds a full pricing, and the bound is
        /// computed again for the error message.
        /// </summary>
        private void ControlerSouhaitBudget(Double mtBudget)
        {
            if (mtBudget > GetLimiteSouhaitBudget(ELimite.Maxi))
            {
                throw new FinancierException("TAR_73", ENiveauGravite.ANOMALIE, GetLimiteSouhaitBudget(ELimite.Maxi), ELimite.Maxi);
            }
            if (mtBudget < GetLimiteSouhaitBudget(ELimite.Mini))
            {
                throw new FinancierException("TAR_72", ENiveauGravite.ANOMALIE, GetLimiteSouhaitBudget(ELimite.Mini), ELimite.Mini);
            }
        }



        /// <summary>
        /// Period count plus deferral must stay within the grid bounds.
        /// </summary>
        private void ControlerSouhaitDuree(int nbPeriode)
        {
            if (NePasControler)
            {
                return;
            }
            if (nbPeriode + Demande.Report > GetLimiteDureeTotale(ELimite.Maxi))
            {
                throw new FinancierException("TAR_75", ENiveauGravite.ANOMALIE, GetLimiteDureeTotale(ELimite.Maxi), ELimite.Maxi, ENatureLimite.ApresModification);
            }
            if ((nbPeriode + Demande.Report) < GetLimiteDureeTotale(ELimite.Mini))
            {
                throw new FinancierException("TAR_74", ENiveauGravite.ANOMALIE,  GetLimiteDureeTotale(ELimite.Mini), ELimite.Mini, ENatureLimite.ApresModification);
            }
        }


        /// <summary>
        /// Builds a separate pricing on a cloned request and fee contract, at the grid's longest
        /// (Mini) or shortest (Maxi) duration less the deferral, and returns its first-tier amount.
        /// Its single-contract list keeps the current fees.
        /// </summary>
        public Double GetLimiteSouhaitBudget(ELimite typeLimite)
        {
            int periode = 0;
            TL3Demande demandeClone = Demande.Clone();
            TL3FraisDossier fraisClone = FraisDossier.Clone();

            if (typeLimite == ELimite.Mini)
            {
                periode = Demande.PlageTaux[Demande.PlageTaux.Count - 1].DureeMaxi;
            }
            if (typeLimite == ELimite.Maxi)
            {
                periode = Demande.PlageTaux[0].DureeMini;
            }

            TL3Tarification tarClone = new TL3Tarification(demandeClone, fraisClone);
            tarClone.CreerTarification(ETypeApproche.Anuite, periode - Demande.Report);
            return tarClone.GetDonneePalier(0, EDonneePalier.Montant);

        }

        /// <summary>
        /// The duration bounds are the first range's minimum and the last range's maximum, so the
        /// ranges are read in increasing order of duration. Any other limit type gives 0.
        /// </summary>
        public int GetLimiteDureeTotale(ELimite typeLimite)
        {
            if (typeLimite == ELimite.Maxi)
            {
                return this.Demande.PlageTaux[Demande.PlageTaux.Count - 1].DureeMaxi;
            }
            if (typeLimite == ELimite.Mini)
            {
                return this.Demande.PlageTaux[0].DureeMini;
            }
            return 0;
        }

        /// <summary>
        /// Sets the rate target for a duration. Inside the bounds, the first range containing the
        /// duration gives the rate (rounded to 10 decimals) and the request's rate type applies; a
        /// duration that falls in no range changes nothing. Outside the bounds, the first or last
        /// range's rate is used. For example, with ranges 12–36 at 3.5 and 37–84 at 4.2, a duration
        /// of 48 gives 4.2 and 6 gives 3.5.
        /// </summary>
        private void RechercherTaux(TL3Taux taux, IList<TL3PlageTaux> plageTaux, int duree)
        {
            this.Taux.TauxForceMini = false;
            this.Taux.TauxForceMaxi = false;
            if (plageTaux == null)
            {
                throw new Exception("La plage de taux est vide ...");
            }
            Taux.Periodicite = Demande.Periodicite;
            if (duree >= this.GetLimiteDureeTotale(ELimite.Mini) && duree <= this.GetLimiteDureeTotale(ELimite.Maxi))
            {
                taux.TypeTaux = this.Demande.TypeTaux;
                foreach (TL3PlageTaux plage in plageTaux)
                {
                    if (plage.DureeMini <= duree && duree <= plage.DureeMaxi)
                    {
                        //Potentiel problème de codage car le taux peut être non manager par l'utilisateur ...
                        //C'est forcement un taux nominal ...
                        if (taux.TauxCible != plage.Taux)
                        {
                            taux.TauxCible = MathExt.Round(plage.Taux, 10);
                        }
                        return;
                    }
                }
            }
            else
            {
                if (duree < GetLimiteDureeTotale(ELimite.Mini))
                {
                    taux.TauxCible = this.Demande.PlageTaux[0].Taux;
                }
                else
                {
                    taux.TauxCible = this.Demande.PlageTaux[this.Demande.PlageTaux.Count - 1].Taux;

                }
            }
        }
        /// <summary>
        /// Average nominal rate divided by the number of periods per year. For example, 6 with 12
        /// periods gives 0.5.
        /// </summary>
        public double GetTauxPeriodeMoyen()
        {
            return MathExt.Round(GetTauxNominalMoyen() / Demande.Periodicite, PrecisionArrondiTaux);
        }

        /// <summary>
        /// TAEG from the TEG: 100 × ((1 + TEG / (periodicity × 100))^periodicity − 1). For example,
        /// a monthly TEG of 6 gives 6.17.
        /// </summary>
        public double GetTaegMoyen()
        {
            return MathExt.Round(100 * (Math.Pow(1 + GetTegMoyen2(Taux.TauxNominal  ) / (Demande.Periodicite * 100), Demande.Periodicite) - 1), PrecisionArrondiTaux );
        }
        public double GetTegMoyen()
        {
            return MathExt.Round(GetTegMoyen2(Taux.TauxNominal), PrecisionArrondiTaux);
        }

        /// <summary>
        /// TEG of the schedule as built: the rate at which the rounded tier amounts, discounted
        /// from the end of the deferral, repay the lent value. It is converted to a TAEG at the
        /// fine precision when asked. Works on a unit clone, so the rounding does not touch the
        /// live amounts.
        /// </summary>
        public double GetTegTaegMoyenConstruction(Double tauxDepart, ETypeTaux typeTauxTegTaeg)
        {
            Double valTaef;
            TL2UniteTarification tlu = UniteTarification.Clone();
            foreach (TL2Palier palier in tlu.Paliers)
            {
                palier.Montant = MathExt.Round(palier.Montant, PrecisionArrondiMnt);
            }

            
            valTaef = CalculerTaux(Taux.TauxNominal, GetValeurPretee(), tlu.Paliers, Demande.Report);
            if (typeTauxTegTaeg == ETypeTaux.Taeg)
            {
                valTaef = MathExt.Round(100 * (Math.Pow(1 + valTaef / (Demande.Periodicite * 100), Demande.Periodicite) - 1), PrecisionArrondiTica);
            }

            return valTaef;
        }

        /// <summary>
        /// The same TEG as the construction variant without conversion, used by GetTegMoyen and
        /// GetTaegMoyen.
        /// </summary>
        private double GetTegMoyen2(Double tauxDepart )
        {
            
            TL2UniteTarification tlu = UniteTarification.Clone();
            foreach (TL2Palier palier in tlu.Paliers)
            {
                palier.Montant = MathExt.Round(palier.Montant, PrecisionArrondiMnt);
            }
            return CalculerTaux(Taux.TauxNominal, GetValeurPretee(), tlu.Paliers, Demande.Report);
            
        }

        /// <summary>
        /// Nominal rate implied by the rounded amounts, solved against tier 0's initial capital
        /// with no deferral offset. That capital already includes the fees, unlike the lent value
        /// used for the TEG.
        /// </summary>
        public double GetTauxNominalExact()
        {
            TL2UniteTarification tlu = UniteTarification.Clone();
            foreach (TL2Palier palier in tlu.Paliers)
            {
                palier.Montant = MathExt.Round(palier.Montant, PrecisionArrondiMnt);
            }
            return MathExt.Round(CalculerTaux(Taux.TauxNominal, Paliers[0].GetMtCRDInitial(), tlu.Paliers, 0), 8);
        }

        public double GetTauxNominalMoyen()
        {
            return MathExt.Round(GetTauxNominalExact(), PrecisionArrondiTica);
        }
        public double GetTauxCible()
        {
            return MathExt.Round(Taux.TauxCible, PrecisionArrondiTica);
        }

        /// <summary>
        /// Solves the annual percent rate at which the tiers' present value equals KPA. The rate
        /// rises when the present value is too high and falls when it is too low. The step starts
        /// at 1 and halves at each change of direction, with a tolerance of 0.0001 on the value and
        /// at most 60 rounds. For example, from 5 the rate goes to 6, then 7, and an overshoot
        /// halves the step to 0.5.
        /// </summary>
        public double CalculerTaux(Double taux, Double KPA, IList<TL2Palier> paliers, Int32 report)
        {
            Double txpMax = 0.5;
            Double s;
            Double valeurK = 1;
            int iter = 0, signe = 0;
            // Converts the annual percent to a periodic fraction. For example, 6 with 12 periods
            // gives 0.005.
            Double tauxPeriode = taux /(Demande.Periodicite * 100);

            for (s = CalculerSLA(paliers, tauxPeriode, report); Math.Abs(KPA - s) > 0.0001 && iter < 60; s = CalculerSLA(paliers, taux /( Demande.Periodicite * 100 ), report), iter++)
            {
                if ( (signe > 0 && s < KPA)
                    || (signe < 0 && s > KPA))
                {
                    valeurK *= txpMax;
                }
                if (s > KPA)
                {
                    taux += valeurK;
                    signe = 1;
                }
                else
                {
                    taux -= valeurK;
                    signe = -1;
                }
            }
            return taux;
        }


        /// <summary>
        /// Present value of the schedule: each tier's own value is discounted by the periods before
        /// it, starting after the deferral. Leasing and LOA add the residual value net of the
        /// deposit, discounted over the whole duration. For example, tiers 12 and 24 with a
        /// deferral of 2 are discounted by 2 and 14 periods.
        /// </summary>
        private Double CalculerSLA(IList<TL2Palier> paliers, Double tauxperiode, int report)
        {
            Double sla;
            Double dureecumulée = 0;
            sla = 0;
            dureecumulée = report;
            foreach (TL2Palier pal in paliers)
            {
                sla = sla + pal.CalculerSLPA(tauxperiode) * Math.Pow(1+tauxperiode, -dureecumulée);
                dureecumulée = dureecumulée + pal.NbPeriode;
            }
            if (Demande.ProduitFinancier == EProduitFinancier.Credit)
            {
                return sla;
            }
            else
            {
                return sla + (Demande.MtValeurRachat - Demande.MtDepot) / Math.Pow(1 + tauxperiode, GetDureeTotale());
            }
        }

        

        /// <summary>
        /// Switches to the fee contract that matches a duration and reports whether it switched.
        /// Nothing changes when the list has one entry or fewer, or when the current contract
        /// already covers the duration. Otherwise it takes the first entry of exact type
        /// TL3FraisDossier that covers the duration and is marked Lisse, and resets its spread.
        /// Once a rate and unit exist, it also recomputes and propagates tier 0's initial capital.
        /// </summary>
        private Boolean RechercherContratdeFrais(int duree)
        {
            if (FraisDossier != null)
            {
                if (ListeFrais.Count <= 1)
                {
                    return false;
                }
                if (duree >= FraisDossier.DureeMini && duree <= FraisDossier.DureeMaxi)
                {
                    return false;
                }
            }
            foreach (TL3Frais frais in ListeFrais)
            {
                if (duree >= frais.DureeMini && duree <= frais.DureeMaxi && frais.Lisse)
                {
                    if (frais.GetType() == typeof(TL3FraisDossier))
                    {
                        this.FraisDossier = (TL3FraisDossier)frais;
                        this.ForcageTypeFraisDossier();
                        this.FraisDossier.EtalerDefaut();
                        if (this.Taux != null && this.UniteTarification != null)
                        {
                            this.UniteTarification.Paliers[0].MtCRDInitial = this.GetCrdInitial(Taux.TxPeriodique);
                            UniteTarification.SetPropagationCrdInitial(0);

                        }
                        return true;
                    }
                }
            }
            return false;
        }

        private void ForcageTypeFraisDossier()
        {
        }
    }
}
