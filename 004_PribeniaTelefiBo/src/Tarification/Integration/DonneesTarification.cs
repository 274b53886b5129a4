/*
 * Groups the pricing data attached to a case: price and prestation policy codes, down payment,
 * duration, TICA and TAEA rates, monthly prestation and ADP amounts, buy-back value, first-rent,
 * deposit and trade-in amounts, annual mileage, price level, mileage adjustments and the debit-day
 * code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class DonneesTarification
    {
        [DataMember]
        public string CodePolPrix { 
            get; 
            set; 
        }

        [DataMember]
        public string CodePolPresta { 
            get;
            set; 
        }

        [DataMember]
        public double? Apport { 
            get;
            set; 
        }

        /// <summary>
        /// DureeFinancement and ProduitFinancement are non-nullable ints that read 0 when omitted,
        /// unlike the nullable Apport above.
        /// </summary>
        [DataMember]
        public int DureeFinancement { 
            get;
            set; 
        }

        [DataMember]
        public double TauxTICA { 
            get;
            set; 
        }

        [DataMember]
        public double MntPrestaMens { 
            get;
            set; 
        }

        [DataMember]
        public string CodeSocieteGestion { 
            get;
            set; 
        }

        [DataMember]
        public int ProduitFinancement { 
            get;
            set; 
        }

        [DataMember]
        public double? MontantValeurRachat
        {
            get;
            set;
        }

        /// <summary>
        /// TauxTAEA and the ADP amounts are decimal while the other figures here are double, so
        /// combining them requires explicit casts.
        /// </summary>
        [DataMember]
        public decimal? TauxTAEA { get; set; }

        [DataMember]
        public decimal MontantMensuelADP { get; set; }

        [DataMember]
        public decimal MontantTotalADP { get; set; }

        [DataMember]
        public string LibelleAssurances { get; set; }

        /// <summary>
        /// Tri-state: null, true or false, so a missing value is distinct from false.
        /// </summary>
        [DataMember]
        public bool? PremierLoyerMajore { get; set; }

        [DataMember]
        public double? Montant1erLoyer
        {
            get;
            set;
        }

        [DataMember]
        public double? MontantDepotGarantie
        {
            get;
            set;
        }

        [DataMember]
        public double? MontantReprise
        {
            get;
            set;
        }

        [DataMember]
        public int? KmAnnuel
        {
            get;
            set;
        }

        [DataMember]
        public int? NiveauPrix { get; set; }

        /// <summary>
        /// May be null when the message omits it; UtiliserAjustementKilometrique is a separate
        /// flag, not derived from whether this sequence has items, so the two can disagree.
        /// </summary>
        [DataMember]
        public IEnumerable<AjustementKilometrique> AjustementsKilometriques { get; set; }

        [DataMember]
        public bool UtiliserAjustementKilometrique { get; set; }

        [DataMember]
        public string CodeJourPrelevement { get; set; }
    }
}
