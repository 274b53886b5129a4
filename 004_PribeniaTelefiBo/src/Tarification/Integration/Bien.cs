/*
 * Describes the financed item as a data contract: identification codes (CleArgus, marque, modèle,
 * numéro de série, immatriculation), prices, first-registration date and mileage, fiscal and CO2
 * figures, new or used status, warranty length, attached prestations and the two Cotation tax
 * amounts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class Bien
    {
        [DataMember]
        public string CleArgus
        {
            get;
            set;
        }

        [DataMember]
        public string CodeMarque
        {
            get;
            set;
        }

        [DataMember]
        public string Modele
        {
            get;
            set;
        }

        /// <summary>
        /// PrixTTC is a plain double, so a message that omits it yields 0, whereas PrixHT below
        /// stays null when omitted; a missing TTC price cannot be told apart from a zero one.
        /// </summary>
        [DataMember]
        public double PrixTTC
        {
            get;
            set;
        }

        [DataMember]
        public double? PrixHT
        {
            get;
            set;
        }

        /// <summary>
        /// FraisNonTaxes and TvaApplicable are the only virtual members here, so a subclass can
        /// override them and no other property.
        /// </summary>
        [DataMember]
        public virtual double? FraisNonTaxes
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool TvaApplicable
        {
            get;
            set;
        }

        [DataMember]
        public string Nature
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DatePremiereMiseEnCirculation { get; set; }

        [DataMember]
        public int? Kilometrage
        {
            get;
            set;
        }

        [DataMember]
        public int? PuissanceFiscale
        {
            get;
            set;
        }

        [DataMember]
        public int? Co2
        {
            get;
            set;
        }

        [DataMember]
        public string CodeEnergie
        {
            get;
            set;
        }

        [DataMember]
        public string Reference
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false when absent, so an omitted value reads the same as an explicit false.
        /// </summary>
        [DataMember]
        public bool EtatNeuf
        {
            get;
            set;
        }

        [DataMember]
        public double? CoteArgus
        {
            get;
            set;
        }

        [DataMember]
        public int? DureeGarantie
        {
            get;
            set;
        }

        [DataMember]
        public string NumeroSerie
        {
            get;
            set;
        }

        [DataMember]
        public string Immatriculation
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? DateLivraison { get; set; }

        [DataMember]
        public string URLVehicule { get; set; }

        [DataMember]
        public List<PrestationExt> Prestations
        {
            get;
            set;
        }

        [DataMember]
        public string UsageBien { get; set; }

        #region Cotation

        /// <summary>
        /// The Cotation amounts use decimal while the prices above use double, so arithmetic mixing
        /// them needs an explicit conversion.
        /// </summary>
        [DataMember]
        public Decimal? MntEcoTaxe { get; set; }

        [DataMember]
        public Decimal? MntSuperMalus { get; set; }

        #endregion
    }
}
