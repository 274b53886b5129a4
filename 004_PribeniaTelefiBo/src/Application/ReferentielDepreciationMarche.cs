/*
 * Computes a market depreciation rate from a good's age in months, using DepreciationMarche
 * entries that each give a market code, a duration and a percentage rate. GetTauxDecote selects
 * entries with SelectionnerDepreciationsMarche. DeterminerTauxDecoteMarche either takes the first
 * selected rate at an exact multiple of 12 months or interpolates between the first two selected
 * entries. It returns the rounded percentage divided by 100, and ages under 12 months also get a
 * synthetic entry at duration 0 with rate 100.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Biens;
using System.Runtime.Serialization;
using Pribenia.Tortetec.Technique.Logging.Log4net;

namespace Pribenia.Telefi.Bo.Application
{
    [DataContract(Namespace = "")]
    public class ReferentielDepreciationMarche
    {
       
        /// <summary>
        /// Logger ajouter automatiquement,
        /// si thread-safety souhaité enlever readonly et l'initialiser ailleurs
        /// </summary>
        static readonly IPribeniaLog log = PribeniaLogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing list for ListDepreciationMarche; the interpolation branch of
        /// SelectionnerDepreciationsMarche reads this field directly rather than through the
        /// property.
        /// </summary>
        private IList<DepreciationMarche> _listDepreciationMarche = new List<DepreciationMarche>();
        /// <summary>
        /// The property ListDepreciationMarche of this entity    
        /// </summary>
        public virtual IList<DepreciationMarche> ListDepreciationMarche
        {
            get { return _listDepreciationMarche; }
            set { _listDepreciationMarche = value; }
        }

        /// <summary>
        /// The property ListDepreciationMarche of this entity    
        /// </summary>
        [DataMember(Name = "ListDepreciationMarche")]
        public virtual List<DepreciationMarche> _NotUse_ListDepreciationMarche
        {
            // Exposes the list under the serialized name ListDepreciationMarche as a List through
            // ConvertToList, while deserialization assigns straight to ListDepreciationMarche.
            get { return ListDepreciationMarche.ConvertToList<DepreciationMarche>(); }
            set { ListDepreciationMarche = value ; }
        }

        public double? GetTauxDecote(string CodeMarche, int? ageDuBien)
        {
            List<DepreciationMarche> marches = new List<DepreciationMarche>();
            // ageDuBien must have a value, because .Value throws InvalidOperationException when it
            // is null.
            marches = SelectionnerDepreciationsMarche(ageDuBien.Value, CodeMarche);
            return DeterminerTauxDecoteMarche(ageDuBien, marches);
        }

        // déterminer le taux de décote marche qui s'applique à l'age du bien
        private static double? DeterminerTauxDecoteMarche(int? ageDuBien, List<DepreciationMarche> marches)
        {
            double? TauxDecoteMarche = 0;
            // At an exact yearly age the first selected entry is used as is; for example, age 0
            // gets the synthetic 100 entry and returns 1.0.
            if (ageDuBien % 12 == 0)
            {
                if (marches.Count < 1)
                {
                    if (log.IsErrorEnabled)
                        log.Error("Impossible de determiner le taux de decote pour le marche, la liste des marche retenue est inférieure à 1");
                    throw new Exception("Impossible de determiner le taux de decote pour le marche, la liste des marche retenue est inférieure à 1");
                }
                // S'applique directement
                TauxDecoteMarche = marches[0].Taux;
            }
            else
            {
                if (marches.Count < 2)
                {
                    if (log.IsErrorEnabled)
                        log.Error("Impossible de determiner le taux de decote pour le marche, la liste des marche retenue est inférieure à 2");
                    throw new Exception("Impossible de determiner le taux de decote pour le marche, la liste des marche retenue est inférieure à 2");
                }
                // Faire un calcul par interpolation lineaire
                double? Y0 = marches[0].Taux;
                double? Y1 = marches[1].Taux;
                double? X0 = marches[0].Duree;
                double? Yp0 = Y0; // point a trouver
                // The slope divides by 12 because the two entries are expected to be one year
                // apart, with marches[0] the lower one in table order. At age 18 with entries (12,
                // 80) and (24, 70), the slope is -10/12 and the variation -5, giving 75.
                double? Yp1 = (Y1 - Y0) / 12;  // pente
                double? X1 = ageDuBien;  // etape suivante
                double? Yp = Yp1 * (X1 - X0); // variation
                TauxDecoteMarche = Yp0 + Yp; // taux de decote recherché
            }

            //On arrondi entre 0 et 1 en divisant par 100
            TauxDecoteMarche = Math.Round(Convert.ToDouble(TauxDecoteMarche)) / 100;
            // Math.Round uses banker's rounding, so 72.5 becomes 72 before dividing, giving 0.72.
            return TauxDecoteMarche;
        }

        // Fonction pour  Sélectionner la liste des dépreciations marché à utilisé pour déterminer le taux de depreciation applicable
        public List<DepreciationMarche> SelectionnerDepreciationsMarche(int ageDuBien, string CodeMarche)
        {
            List<DepreciationMarche> listDepMarche = new List<DepreciationMarche>();
            
            // For ages under 12 months the synthetic entry is placed first. At age 6 with a table
            // entry (12, 80), interpolation gives 100 - 20/12*6 = 90, returned as 0.90.
            if (ageDuBien < 12)
            {
                DepreciationMarche noDepre = new DepreciationMarche();
                noDepre.IdDepreciation = 0;
                noDepre.CodeMarche = CodeMarche;
                noDepre.Duree = 0;
                noDepre.Taux = 100;
                listDepMarche.Add(noDepre);
            }
            if (ageDuBien % 12 == 0)
            {
                foreach (DepreciationMarche depre in ListDepreciationMarche.FindAll(delegate(DepreciationMarche depre)
                {
                    if (depre.CodeMarche == CodeMarche)
                    {
                        // Duree.Value throws when an entry of the requested market has no
                        // duration.
                        if (depre.Duree.Value == ageDuBien)
                            return true;
                    }
                    return false;
                }))
                {
                    listDepMarche.Add(depre);
                }
            }
            else
            {
                // At age 30, reste is 6, borneMin 24 and borneSup 36, so entries from 24 to 36
                // months inclusive are kept; if more than two fall in that range, only the first
                // two in table order are interpolated.
                int? reste = ageDuBien % 12;
                int? borneMin = ageDuBien - reste;
                int? borneSup = ageDuBien + (12 - reste);
                foreach (DepreciationMarche depre in _listDepreciationMarche.FindAll(delegate(DepreciationMarche depre)
                {
                    if (depre.CodeMarche == CodeMarche)
                    {
                        if (borneMin <= depre.Duree
                            && depre.Duree <= borneSup)
                            return true;
                    }
                    return false;
                }))
                {
                    listDepMarche.Add(depre);
                }
            }
            return listDepMarche;
        }
    }
}
