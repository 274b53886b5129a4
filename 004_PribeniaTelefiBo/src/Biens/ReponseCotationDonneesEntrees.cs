/*
 * Holds the inputs a quotation was computed from: accessory, option and sale amounts, customer
 * discount rate, summer and winter tyre counts, pricing and registration dates, model and brand
 * codes, financing duration, and odometer and contract mileages.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    [DataContract(Namespace = "")]
    public class ReponseCotationDonneesEntrees
    {
        [DataMember]
        public double MontantAccessoireHT { get; set; }

        [DataMember]
        public double MontantOptionHT { get; set; }

        /// <summary>
        /// Stored as a double with no range check. Nothing here shows whether it is a fraction or a
        /// percentage.
        /// </summary>
        [DataMember]
        public double TauxRemiseClient { get; set; }

        [DataMember]
        public int NbPneuEte { get; set; }

        [DataMember]
        public int NbPneuHiver { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so a missing date arrives as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateTarification { get; set; }

        [DataMember]
        public DateTime DateImmatriculation { get; set; }

        [DataMember]
        public string CodeModele { get; set; }

        [DataMember]
        public string CodeMarqueArgus { get; set; }

        [DataMember]
        public int DureeFinancement { get; set; }

        [DataMember]
        public double KilometrageCompteur { get; set; }

        [DataMember]
        public double KilometrageContractuel { get; set; }

        [DataMember]
        public double MontantPrixVenteHT { get; set; }
    }
}
