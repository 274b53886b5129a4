/*
 * Holds a trade-in commitment for a quotation as a serializable data contract: mileages, advised
 * and committed amounts (with and without tax), a support premium, an allowed drop threshold and a
 * list of depreciation adjustments. The adjustment list is stored as an IList but reaches the wire
 * only through a second property of concrete List type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class EngagementDeReprise
    {
        public EngagementDeReprise()
        { 

        }

        [DataMember]
        public virtual int IdEngagement { get; set; }

        [DataMember]
        public virtual int? IdCotation { get; set; }

        [DataMember]
        public virtual int? KilometrageReprise { get; set; }

        [DataMember]
        public virtual double? MontantConseille { get; set; }

        [DataMember]
        public virtual double? MontantConseilleHT { get; set; }

        [DataMember]
        public virtual int? KilometragePrevisionnel { get; set; }

        [DataMember]
        public virtual double? MontantEngagement { get; set; }

        [DataMember]
        public virtual double? MontantEngagementHT { get; set; }

        [DataMember]
        public virtual DateTime? DateConseille { get; set; }

        [DataMember]
        public virtual double? MontantPrimeSupport { get; set; }

        [DataMember]
        public virtual double? SeuilBaisseValeurRepriseAutorise { get; set; }

        /// <summary>
        /// Not a DataMember, so it is not serialized under this name;
        /// _NotUse_ListAjustementDepreciation carries it instead.
        /// </summary>
        public virtual IList<Ajustement> ListAjustementDepreciation { get; set; }

        /// <summary>
        /// Contournement jusqu'a migration WCF vers .NET 4.5 et JSON au lieu de XmlSerializer
        /// </summary>
        [DataMember(Name = "ListAjustementDepreciation")]
        public virtual List<Ajustement> _NotUse_ListAjustementDepreciation
        {
            // The wire name is "ListAjustementDepreciation", so the payload keeps the expected
            // element name while exposing a concrete List.
            get { return ListAjustementDepreciation.ConvertToList(); }
            // The deserialized List is stored directly as the IList behind
            // ListAjustementDepreciation.
            set { ListAjustementDepreciation = value; }
        }

    }
}
