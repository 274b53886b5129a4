using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pribenia.Tortetec.Financier;
using Pribenia.Tortetec.Tarification.Bo;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Échéancier financier d'une tarification de niveau 3 : les paliers payés par le client, le
    /// tableau de décompte (intérêts, amortissement, capital restant dû), les valeurs de rachat, la
    /// cote du bien et la simulation d'évènements (modification d'échéance, remboursement anticipé).
    /// </summary>
    public class TL3Echeancier : ITL3Echeancier
    {
        private readonly TL3Tarification tarification;
        private List<TL3Decompte> tableauInitial;
        private List<TL3Decompte> tableau;
        private readonly List<TL3EtapeSimulation> etapes = new List<TL3EtapeSimulation>();

        /// <summary>
        /// Cotes du marché du bien : pour chaque durée (en mois), pourcentage du prix d'achat que le
        /// bien vaut encore.
        /// </summary>
        public IList<DepreciationMarche> Depreciation { get; set; }

        /// <summary>
        /// Paliers de l'échéancier : pour une location le premier loyer d'abord, puis l'étalement des
        /// frais de dossier et les paliers de la tarification.
        /// </summary>
        public List<TL2Palier> Paliers { get; set; }

        /// <summary>
        /// Plus petit écart, en points de pourcentage du prix d'achat, entre la cote du bien et le
        /// capital restant dû sur toute la durée. Négatif quand le capital restant dû dépasse la
        /// valeur du bien. Sans cote de marché, il n'y a pas d'écart (0).
        /// </summary>
        public double EcartPourControlProgressif
        {
            get
            {
                if (Depreciation == null || Depreciation.Count == 0 || tableau.Count < 2 || tarification.Demande.MtPrixAchat <= 0)
                {
                    return 0;
                }
                double ecart = double.MaxValue;
                foreach (TL3Decompte ligne in tableau.Where(l => l.numEch > 0))
                {
                    ecart = Math.Min(ecart, ligne.valArgus - 100 * ligne.crd / tarification.Demande.MtPrixAchat);
                }
                return Math.Round(ecart, 2);
            }
        }

        public TL3Echeancier()
        {
            Paliers = new List<TL2Palier>();
            tableau = new List<TL3Decompte>();
            tableauInitial = tableau;
        }

        public TL3Echeancier(TL3Tarification _tarification) : this(_tarification, null)
        {
        }

        public TL3Echeancier(TL3Tarification _tarification, IList<DepreciationMarche> _depreciation)
        {
            tarification = _tarification;
            Depreciation = _depreciation;
            Paliers = ConstruirePaliers();
            tableau = CalculerTableau(Paliers);
            tableauInitial = tableau;
            foreach (TL3Decompte ligne in tableau)
            {
                ligne.rachatInitial = ligne.rachatApresEvenement;
            }
            etapes.Add(new TL3EtapeSimulation { typeEvenement = null, indiceEcheance = 0, valeur = 0, duree = GetDuree(), Paliers = Paliers.Select(p => p.Clone()).ToList() });
        }

        #region Construction

        private List<TL2Palier> ConstruirePaliers()
        {
            List<TL2Palier> paliers = new List<TL2Palier>();
            if (tarification.UniteTarification == null || tarification.Paliers == null)
            {
                return paliers;
            }
            TL3Demande demande = tarification.Demande;
            IList<TL2Palier> paliersTarification = tarification.UniteTarification.Paliers;
            int etalement = tarification.FraisDossier != null ? tarification.FraisDossier.GetEtalementApplique() : 0;
            bool avecFrais = tarification.FraisDossier != null && tarification.FraisDossier.GetMontantTotal() > 0
                             && etalement > 0 && etalement <= paliersTarification[0].NbPeriode;
            double fraisActualises = avecFrais ? tarification.FraisDossier.GetMontantTotalActualise(paliersTarification[0].TauxPeriode, demande.Report) : 0;
            if (demande.ProduitFinancier != EProduitFinancier.Credit)
            {
                // Le premier loyer est payé à la signature : une période sans intérêts.
                TL2Palier premier = paliersTarification[0];
                paliers.Add(new TL2Palier(premier.TauxPeriode, 1, demande.MtPremierLoyer, premier.MtCRDInitial - fraisActualises + demande.MtPremierLoyer,
                                          premier.MtCRDInitial - fraisActualises, DueDate.BegOfPeriod, premier.Periodicite));
            }
            for (int i = 0; i < paliersTarification.Count; i++)
            {
                TL2Palier copie = paliersTarification[i].Clone();
                copie.Montant = MathExt.Round(copie.Montant, tarification.PrecisionArrondiMnt);
                // Les frais de dossier sont financés dans le CRD du premier palier et remboursés sur
                // leur étalement : l'échéancier financier isole ces périodes dans une ligne à part,
                // hors frais, qui part du capital sans les frais et rejoint le CRD du palier quand
                // les frais sont soldés.
                if (i == 0 && avecFrais)
                {
                    TL2Palier palierFrais = copie.Clone();
                    palierFrais.NbPeriode = etalement;
                    palierFrais.Montant = copie.Montant - tarification.FraisDossier.GetMontantPeriode();
                    palierFrais.MtCRDInitial = copie.MtCRDInitial - fraisActualises;
                    palierFrais.CalculerDonneePalier(EDonneePalier.CRDFINAL);
                    paliers.Add(palierFrais);
                    copie.NbPeriode -= etalement;
                    copie.MtCRDInitial = palierFrais.MtCRDFinal;
                }
                if (copie.NbPeriode > 0)
                {
                    paliers.Add(copie);
                }
            }
            return paliers;
        }

        /// <summary>
        /// Tableau de décompte : ligne 0 au départ, puis une ligne par échéance. Chaque palier repart
        /// de son CRD initial, ce qui fait apparaître un remboursement anticipé comme un saut.
        /// </summary>
        private List<TL3Decompte> CalculerTableau(List<TL2Palier> paliers)
        {
            List<TL3Decompte> lignes = new List<TL3Decompte>();
            if (paliers.Count == 0)
            {
                return lignes;
            }
            TL3Demande demande = tarification.Demande;
            bool location = demande.ProduitFinancier != EProduitFinancier.Credit;
            double taux = tarification.Taux != null ? tarification.Taux.TauxNominal : 0;
            lignes.Add(new TL3Decompte(0, 0, 0, 0, 0, MathExt.Round(paliers[0].MtCRDInitial, 2), 0, 0, taux));
            int numEch = 0;
            foreach (TL2Palier palier in paliers)
            {
                double crd = palier.MtCRDInitial;
                for (int periode = 0; periode < palier.NbPeriode; periode++)
                {
                    numEch++;
                    double interet = (location && numEch == 1) ? 0 : crd * palier.TauxPeriode;
                    double amortissement = palier.Montant - interet;
                    crd -= amortissement;
                    lignes.Add(new TL3Decompte(numEch, MathExt.Round(palier.Montant, 2), MathExt.Round(interet, 2), 0,
                                               MathExt.Round(amortissement, 2), MathExt.Round(crd, 2), 0, 0, taux));
                }
            }
            if (location)
            {
                // Le CRD de l'échéancier est déjà net du dépôt de garantie.
                CalculerVRLocation(lignes, 0, 1 + demande.TauxTvaBien / 100);
            }
            else
            {
                CalculerVRCredit(true, lignes, tarification.PrecisionArrondiMnt);
            }
            return lignes;
        }

        #endregion

        #region Valeurs de rachat

        /// <summary>
        /// Coefficient appliqué au CRD d'un crédit remboursé par anticipation avec nbEchRestant
        /// échéances restantes : pour un crédit à la consommation, indemnité de 1 % du capital
        /// remboursé s'il reste plus d'un an, 0,5 % sinon, au-delà du seuil de prix ; sinon pénalité
        /// forfaitaire du crédit.
        /// </summary>
        private double CoefficientRachatCredit(int nbEchRestant)
        {
            if (nbEchRestant <= 0)
            {
                return 1;
            }
            TL3Demande demande = tarification.Demande;
            if (!demande.EstScrivener)
            {
                return TL3Constante.PENALITE_CREDIT;
            }
            if (demande.MtPrixAchat <= TL3Constante.SEUIL_LAGARDE_IRA)
            {
                return 1;
            }
            return 1 + (nbEchRestant > demande.Periodicite ? TL3Constante.PENALITE_CREDIT_LAGARDE_1 : TL3Constante.PENALITE_CREDIT_LAGARDE_2);
        }

        private double CoefficientRachatLocation()
        {
            return tarification.Demande.EstScrivener ? 1 : TL3Constante.PENALITE_LOA;
        }

        /// <summary>
        /// Valeurs de rachat d'un crédit : CRD majoré de l'indemnité de remboursement anticipé quand
        /// appliquerIndemnite est vrai, arrondi à precision décimales.
        /// </summary>
        public void CalculerVRCredit(bool appliquerIndemnite, List<TL3Decompte> lignes, int precision)
        {
            int derniere = lignes.Count > 0 ? lignes[lignes.Count - 1].numEch : 0;
            foreach (TL3Decompte ligne in lignes)
            {
                double coefficient = appliquerIndemnite ? CoefficientRachatCredit(derniere - ligne.numEch) : 1;
                ligne.rachatScrivener = MathExt.Round(ligne.crd * coefficient, precision);
                ligne.rachatApresEvenement = ligne.rachatScrivener;
                ligne.valArgus = GetTauxDepreciation(Depreciation, ligne.numEch, tarification.Demande.AgeBien);
            }
        }

        /// <summary>
        /// Valeurs de rachat d'une location : CRD net du dépôt de garantie, pénalité comprise, porté
        /// TTC par coefTva (1 + taux de TVA du bien).
        /// </summary>
        public void CalculerVRLocation(List<TL3Decompte> lignes, double mtDepot, double coefTva)
        {
            double coefficient = CoefficientRachatLocation();
            foreach (TL3Decompte ligne in lignes)
            {
                ligne.rachatScrivener = MathExt.Round((ligne.crd - mtDepot) * coefficient * coefTva, 2);
                ligne.rachatApresEvenement = ligne.rachatScrivener;
                ligne.valArgus = GetTauxDepreciation(Depreciation, ligne.numEch, tarification.Demande.AgeBien);
            }
        }

        /// <summary>
        /// Permet de récupérer le CRD théorique à la date donnée en paramètre
        /// </summary>
        public double GetCRDfromVRDD(double vrTTCDD, int nbEchRestant)
        {
            if (tarification.Demande.ProduitFinancier == EProduitFinancier.Credit)
            {
                return vrTTCDD / CoefficientRachatCredit(nbEchRestant);
            }
            return vrTTCDD / (CoefficientRachatLocation() * (1 + tarification.Demande.TauxTvaBien / 100));
        }

        public double GetValeurRachat(int numEch)
        {
            return tableau[numEch].rachatApresEvenement;
        }

        public List<TL3Decompte> GetTableauVR()
        {
            return tableau;
        }

        #endregion

        #region Cote du bien

        /// <summary>
        /// Cote du marché à l'âge donné (en mois), en pourcentage du prix neuf : 100 à 0 mois, puis
        /// interpolation linéaire entre les durées de la grille, dernière cote au-delà.
        /// </summary>
        private static double CoteMarche(IList<DepreciationMarche> dms, int mois)
        {
            List<DepreciationMarche> points = dms.Where(d => d.Duree.HasValue && d.Taux.HasValue).OrderBy(d => d.Duree.Value).ToList();
            double dureePrecedente = 0;
            double cotePrecedente = 100;
            foreach (DepreciationMarche point in points)
            {
                if (mois <= point.Duree.Value)
                {
                    if (point.Duree.Value == dureePrecedente)
                    {
                        return point.Taux.Value;
                    }
                    return cotePrecedente + (point.Taux.Value - cotePrecedente) * (mois - dureePrecedente) / (point.Duree.Value - dureePrecedente);
                }
                dureePrecedente = point.Duree.Value;
                cotePrecedente = point.Taux.Value;
            }
            return cotePrecedente;
        }

        /// <summary>
        /// Pourcentage du prix d'achat que vaut encore, après duree mois, un bien acheté à l'âge de
        /// ageBien mois. 0 sans grille de cotes.
        /// </summary>
        public double GetTauxDepreciation(IList<DepreciationMarche> dms, int duree, int ageBien)
        {
            if (dms == null || dms.Count == 0)
            {
                return 0;
            }
            double coteAchat = CoteMarche(dms, ageBien);
            if (coteAchat <= 0)
            {
                return 0;
            }
            return Math.Round(100 * CoteMarche(dms, ageBien + duree) / coteAchat, 2);
        }

        /// <summary>
        /// Valeur du bien à la fin du palier indPalier de la tarification.
        /// </summary>
        public double GetValeurArgus(int indPalier)
        {
            int nbPeriode = tarification.Demande.ProduitFinancier == EProduitFinancier.Credit ? 0 : 1;
            for (int i = 0; i <= indPalier && i < tarification.Paliers.Count; i++)
            {
                nbPeriode += tarification.Paliers[i].GetNbPeriode();
            }
            return MathExt.Round(tarification.Demande.MtPrixAchat * GetTauxDepreciation(Depreciation, nbPeriode, tarification.Demande.AgeBien) / 100, 2);
        }

        public double DonneeControlProgressif()
        {
            return EcartPourControlProgressif;
        }

        #endregion

        #region Evènements

        private int GetDuree()
        {
            return Paliers.Sum(p => p.NbPeriode);
        }

        public List<string> GetTauxPeriode()
        {
            return Paliers.Select(p => (p.TauxPeriode * p.Periodicite * 100).ToString("0.00", CultureInfo.GetCultureInfo("fr-FR"))).ToList();
        }

        /// <summary>
        /// Montants admis pour un évènement à l'échéance indEcheance : pour une nouvelle échéance, de
        /// l'intérêt de la période plus 1 au solde en une fois ; pour un remboursement partiel, de 0
        /// au CRD. Vide à la dernière échéance.
        /// </summary>
        public List<double> GetLimitePourEvenement(int indEcheance, EEvenement typeEvenement)
        {
            List<double> limites = new List<double>();
            if (indEcheance < 0 || indEcheance >= tableau.Count - 1)
            {
                return limites;
            }
            double crd = tableau[indEcheance].crd;
            double tauxPeriode = GetPalierApres(indEcheance, out int debut).TauxPeriode;
            if (typeEvenement == EEvenement.Echeance)
            {
                limites.Add(MathExt.Round(crd * tauxPeriode + 1, 2));
                limites.Add(MathExt.Round(crd * (1 + tauxPeriode), 2));
            }
            else
            {
                limites.Add(0);
                limites.Add(MathExt.Round(crd, 2));
            }
            return limites;
        }

        /// <summary>
        /// Palier qui contient l'échéance suivant numEch ; debut reçoit le nombre d'échéances des
        /// paliers qui le précèdent.
        /// </summary>
        private TL2Palier GetPalierApres(int numEch, out int debut)
        {
            debut = 0;
            foreach (TL2Palier palier in Paliers)
            {
                if (debut + palier.NbPeriode > numEch)
                {
                    return palier;
                }
                debut += palier.NbPeriode;
            }
            return Paliers[Paliers.Count - 1];
        }

        /// <summary>
        /// Applique un évènement après l'échéance numEch : nouvelle échéance (la durée s'ajuste),
        /// remboursement partiel réduisant la durée, ou remboursement partiel réduisant l'échéance.
        /// Donne l'écart de durée et l'écart d'intérêts (le gain : avant moins après) et le taux
        /// annuel équivalent du nouvel échéancier.
        /// </summary>
        public void CalculerTableauEvenement(int numEch, EEvenement typeEvenement, double montant, out int ecartDuree, out double ecartAgios, out double tegEquivalent)
        {
            int dureeAvant = GetDuree();
            double agiosAvant = tableau.Sum(l => l.interet);
            double crd = tableau[numEch].crd;
            TL2Palier courant = GetPalierApres(numEch, out int debut);
            int indCourant = Paliers.IndexOf(courant);
            double crdFinal = Paliers[Paliers.Count - 1].MtCRDFinal;

            List<TL2Palier> nouveaux = Paliers.Take(indCourant).Select(p => p.Clone()).ToList();
            if (numEch > debut)
            {
                TL2Palier dejaPaye = courant.Clone();
                dejaPaye.NbPeriode = numEch - debut;
                dejaPaye.MtCRDFinal = crd;
                nouveaux.Add(dejaPaye);
            }
            TL2Palier suite = new TL2Palier(courant.TauxPeriode, dureeAvant - numEch, courant.Montant, crd, crdFinal, courant.TypeDueDate, courant.Periodicite);
            switch (typeEvenement)
            {
                case EEvenement.Echeance:
                    suite.Montant = montant;
                    suite.NbPeriode = NbPeriodeSuperieur(suite);
                    break;
                case EEvenement.Duree:
                    suite.MtCRDInitial = crd - montant;
                    suite.NbPeriode = NbPeriodeSuperieur(suite);
                    break;
                case EEvenement.Mensualite:
                    suite.MtCRDInitial = crd - montant;
                    break;
            }
            // L'échéance est recalculée pour solder exactement sur le nombre entier de périodes.
            suite.CalculerDonneePalier(EDonneePalier.MONTANT);
            nouveaux.Add(suite);
            Paliers = nouveaux;

            tableau = CalculerTableau(Paliers);
            foreach (TL3Decompte ligne in tableau)
            {
                ligne.rachatInitial = ligne.numEch < tableauInitial.Count ? tableauInitial[ligne.numEch].rachatInitial : 0;
            }
            ecartDuree = dureeAvant - GetDuree();
            ecartAgios = MathExt.Round(agiosAvant - tableau.Sum(l => l.interet), 2);
            tegEquivalent = CalculerTauxEquivalent(numEch, typeEvenement == EEvenement.Echeance ? 0 : montant);
            etapes.Add(new TL3EtapeSimulation { typeEvenement = typeEvenement, indiceEcheance = numEch, valeur = montant, duree = GetDuree(), Paliers = Paliers.Select(p => p.Clone()).ToList() });
        }

        private static int NbPeriodeSuperieur(TL2Palier palier)
        {
            double nbPeriode = Financial.NPer(palier.TauxPeriode, palier.Montant, -palier.MtCRDInitial, palier.MtCRDFinal, palier.TypeDueDate);
            return Math.Max(1, (int)Math.Ceiling(nbPeriode - 1e-9));
        }

        /// <summary>
        /// Taux annuel, en pourcentage, qui égale le capital financé aux échéances du nouvel
        /// échéancier ; le versement anticipé et le solde final sont actualisés au taux du contrat.
        /// </summary>
        private double CalculerTauxEquivalent(int numEch, double versement)
        {
            List<TL2Palier> paliersFinances = Paliers.Select(p => p.Clone()).ToList();
            if (tarification.Demande.ProduitFinancier != EProduitFinancier.Credit)
            {
                paliersFinances.RemoveAt(0);
            }
            double tauxPeriode = paliersFinances[0].TauxPeriode;
            int duree = paliersFinances.Sum(p => p.NbPeriode);
            double kpa = paliersFinances[0].MtCRDInitial
                         - versement * Math.Pow(1 + tauxPeriode, -numEch)
                         - paliersFinances[paliersFinances.Count - 1].MtCRDFinal * Math.Pow(1 + tauxPeriode, -duree);
            return new TL2Echeancier(paliersFinances, tarification.Demande.Periodicite, tarification.Demande.ProduitFinancier)
                .CalculerTaux(tarification.Taux.TauxNominal, kpa, 0);
        }

        public void CalculerVREvenement(int indEcheance, EEvenement typeEvenement, double valeur, int ecartDuree, double ecartAgios)
        {
            CalculerTableauEvenement(indEcheance, typeEvenement, valeur, out ecartDuree, out ecartAgios, out double tegEquivalent);
        }

        public List<TL3EtapeSimulation> GetListeEtapeSimulation()
        {
            return etapes;
        }

        #endregion
    }
}
