/*
 * Models a pricing unit as an ordered list of tiers together with one context. The tiers form a
 * chain in which each tier's final outstanding capital becomes the next tier's initial one. Split,
 * merge, rate change and propagation set one end of that chain and ask each tier to recompute the
 * rest through CalculerDonneePalier. SetNouveauTaux relies on that chain: it stamps a new rate on
 * every tier, then propagates the last tier's final capital backward.
 */
namespace Pribenia.Tortetec.Financier
{
    using System;
    using System.Collections.Generic;

    public class TL2UniteTarification : ITL2UniteTarification
    {
        #region Champs quantitatifs

        /// <summary>
        /// Type de datedue selon ETypePaiement.
        /// </summary>
        private DueDate typeDueDate;

        #endregion

        #region Champs qualitatifs

        /// <summary>
        /// Liste des paliers.
        /// </summary>
        private IList<TL2Palier> paliers;

        /// <summary>
        /// Contexte associé.
        /// </summary>
        private TL2Contexte contexte;
        #endregion

        #region Propriétés

        public DueDate TypeDueDate
        {
            get { return typeDueDate; }
            set { typeDueDate = value; }
        }

        /// <summary>
        /// Getter Setter contexte.
        /// </summary>
        public TL2Contexte Contexte
        {
            get { return contexte; }
            set { contexte = value; }
        }

        /// <summary>
        /// Getter Setter paliers.
        /// </summary>
        public IList<TL2Palier> Paliers
        {
            get { return paliers; }
            set { paliers = value; }
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Starts with no tiers, so every method that indexes Paliers fails until tiers are added;
        /// TypeDueDate stays at its default, EndOfPeriod.
        /// </summary>
        public TL2UniteTarification()
        {
            this.contexte = new TL2Contexte();
            this.Paliers = new List<TL2Palier>();
        }

        public TL2UniteTarification(double _tauxPeriode, int _nbPeriode, double _mtCRDInitial, double _mtCRDFinal, ETypePaiement _typePaiement, int _periodicite, ETypeTaux _typeTaux)
        {

            // Any other ETypePaiement value leaves TypeDueDate at EndOfPeriod. The mapping must
            // run first because the context and the tier below both read TypeDueDate.
            if (_typePaiement == ETypePaiement.DEBUTPERIODE)
            {
                this.TypeDueDate = DueDate.BegOfPeriod;
            }
            if (_typePaiement == ETypePaiement.FINPERIODE)
            {
                this.TypeDueDate = DueDate.EndOfPeriod;
            }
            this.Contexte = new TL2Contexte(_tauxPeriode, _nbPeriode, _mtCRDInitial, _mtCRDFinal, this.TypeDueDate, _periodicite, _typeTaux);
            this.Paliers = new List<TL2Palier>();
            // The unit starts with a single tier built from the same rate, period count and
            // capital values as the context.
            TL2Palier palier = new TL2Palier(_tauxPeriode, _nbPeriode, 0, _mtCRDInitial, _mtCRDFinal, this.TypeDueDate, _periodicite);
            this.Paliers.Add(palier);
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Récupère le palier d'indice ind.
        /// </summary>
        /// <param name="ind">Indice palier.</param>
        /// <returns>Le palier associé.</returns>
        public TL2Palier GetPalier(int ind)
        {
            return this.Paliers[ind];
        }

        /// <summary>
        /// Scinde un palier en deux : création d'un palier supplémentaire et modification du palier existant.
        /// </summary>
        /// <param name="indPalier">Indice du palier a scinder.</param>
        /// <param name="periode">Nombre de périodes de la plus petite ligne résultante.</param>
        public void ScinderPalier(int indPalier, int periode)
        {
            // Only the upper bound is checked: an out-of-range index is ignored, but a negative
            // one goes straight to the list indexer.
            if (indPalier >= this.Paliers.Count)
            {
                return;
            }
            TL2Palier palierUp;
            TL2Palier palierDown = this.GetPalier(indPalier);
            // The split must leave the new tier at least one period. Example: for a 12-period
            // tier, periode 12 gives 0 and is refused, while periode 4 keeps 4 periods here and
            // gives 8 to the new tier.
            if (palierDown.NbPeriode - periode < 1)
            {
                return;
            }

            // The new tier copies rate, due date and periodicity. MtCRDFinal is read before the
            // lower tier is shortened, so it is still the original tier's value.
            palierUp = new TL2Palier(palierDown.TauxPeriode, palierDown.NbPeriode - periode, palierDown.MtCRDFinal, palierDown.TypeDueDate, palierDown.Periodicite);

            palierDown.NbPeriode = periode;
            // The order of these steps matters: the shortened tier recomputes its final capital,
            // that value becomes the new tier's initial capital, and only then is the new tier's
            // amount recomputed.
            palierDown.CalculerDonneePalier(EDonneePalier.CRDFINAL);
            palierUp.MtCRDInitial = palierDown.MtCRDFinal;
            palierUp.CalculerDonneePalier(EDonneePalier.MONTANT);
            this.Paliers.Insert(indPalier + 1, palierUp);
        }

        /// <summary>
        /// Supprime un palier en le fusionnant dans le palier précédent.
        /// </summary>
        /// <param name="indPalier">Indice du palier a supprimer.</param>
        public void FusionnerPalier(int indPalier)
        {
            if (indPalier >= this.Paliers.Count)
            {
                return;
            }
            // Index 0 has no previous tier, so GetPalier(-1) goes to the list indexer.
            TL2Palier palierPreviousDown = this.GetPalier(indPalier - 1);
            palierPreviousDown.MtCRDFinal = this.GetPalier(indPalier).MtCRDFinal;
            // The previous tier absorbs the removed tier's final capital and periods (for example
            // 4 + 8 = 12). Its amount is then recomputed at its own rate, and the removed tier's
            // rate is dropped.
            palierPreviousDown.NbPeriode = palierPreviousDown.NbPeriode + this.GetPalier(indPalier).NbPeriode;
            palierPreviousDown.CalculerDonneePalier(EDonneePalier.MONTANT);
            this.Paliers.Remove(this.GetPalier(indPalier));
        }

        /// <summary>
        /// Only the first tier's initial capital changes, and nothing is recomputed here, so
        /// callers must propagate afterwards, as SetNouveauTaux does.
        /// </summary>
        public void SetTauxPeriode(double tauxPeriode, double crdInitial)
        {
            int ind = 0;
            this.Paliers[0].MtCRDInitial = crdInitial;
            for (ind = 0; ind < this.Paliers.Count; ind++)
            {
                this.Paliers[ind].TauxPeriode = tauxPeriode;
            }
        }

        /// <summary>
        /// Walks forward from tier 0, recomputing the final capital of each tier before
        /// numPalierRecalcule. The tier at that index only receives its initial capital. Example
        /// with 3 tiers and num 2: tiers 0 and 1 are recomputed, and tier 2 gets tier 1's final
        /// capital.
        /// </summary>
        public void SetPropagationCrdInitial(int numPalierRecalcule)
        {
            int ind = 0;
            double crdInitial = this.Paliers[0].MtCRDInitial;
            for (ind = 0; ind < numPalierRecalcule && ind < this.Paliers.Count; ind++)
            {
                this.Paliers[ind].MtCRDInitial = crdInitial;
                this.Paliers[ind].CalculerDonneePalier(EDonneePalier.CRDFINAL);
                crdInitial = this.Paliers[ind].MtCRDFinal;
            }
            if (ind < this.Paliers.Count)
            {
                this.Paliers[ind].MtCRDInitial = crdInitial;
            }
        }

        /// <summary>
        /// Walks backward from the last tier, recomputing the initial capital of each tier above
        /// numPalierRecalcule; the tier at that index (or tier 0) only receives its final capital.
        /// Example with 3 tiers and num 0: tiers 2 and 1 are recomputed, and tier 0 takes tier 1's
        /// initial capital.
        /// </summary>
        public void SetPropagationCrdFinal(int numPalierRecalcule)
        {
            int ind = 0;
            double crdFinal = this.Paliers[this.Paliers.Count - 1].MtCRDFinal;
            for (ind = (this.Paliers.Count - 1); ind > numPalierRecalcule && ind > 0; ind--)
            {
                this.Paliers[ind].MtCRDFinal = crdFinal;
                if (ind != 0)
                {
                    this.Paliers[ind].CalculerDonneePalier(EDonneePalier.CRDINITIAL);
                }
                crdFinal = this.Paliers[ind].MtCRDInitial;
            }
            if (ind >= 0)
            {
                this.Paliers[ind].MtCRDFinal = crdFinal;
            }
        }

        #endregion

        /// <summary>
        /// Créé une copie totale du comportement de l'UT.
        /// </summary>
        /// <returns>L'unité de tarification clonée</returns>
        public TL2UniteTarification Clone()
        {
            // The list is new, and each tier and the context are copied through their own Clone
            // methods.
            TL2UniteTarification clone = new TL2UniteTarification();
            clone.TypeDueDate = this.TypeDueDate;
            clone.Contexte = this.Contexte.Clone();
            clone.Paliers = new List<TL2Palier>();
            foreach (TL2Palier p in this.paliers)
            {
                clone.Paliers.Add(p.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Tier 0 keeps the initial capital just set and is not recomputed, while tiers 1 and above
        /// get new initial capitals derived at the new rate.
        /// </summary>
        public void SetNouveauTaux(double TxPeriodique, double CrdInitial)
        {
            this.SetTauxPeriode(TxPeriodique, CrdInitial);
            this.SetPropagationCrdFinal(0);
        }
    }
}
