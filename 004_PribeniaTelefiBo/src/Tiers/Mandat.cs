using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using log4net;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Direct debit (SEPA) mandate linked to a RIB through IdRib.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Mandat
    {
        /// <summary>
        /// Database identifier of the mandate.
        /// </summary>
        [DataMember]
        public virtual long IdMandat { get; set; }

        /// <summary>
        /// Identifier of the bank details (CoordonneesBancaires.IdRib) this mandate debits.
        /// </summary>
        [DataMember]
        public virtual int IdRib { get; set; }

        /// <summary>
        /// Par Telefi CIM on ne va passer qu'un unique Tiers code anteriorité
        /// Dans Zephyrtec la colonne permet de stocker 10 Tiers code anteriorité
        /// </summary>
        [DataMember]
        public virtual int CodeTiers { get; set; }

        /// <summary>
        /// Codes Tiers de type EKIP associé au mandat (pour ZephyTec)
        /// </summary>
        [DataMember]
        public virtual string CodeTiersEkip { get; set; }

        /// <summary>
        /// Unique mandate reference (RUM) sent with each debit.
        /// </summary>
        [DataMember]
        public virtual string NoRum { get; set; }

        /// <summary>
        /// Login of the user who created the mandate.
        /// </summary>
        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        /// <summary>
        /// Creation date; null until the record is saved.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateCreation { get; set; }

        /// <summary>
        /// End date of the mandate; null while it is still open.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFin { get; set; }

        /// <summary>
        /// Date a laquelle le mandat a été signé par le client.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateSignature { get; set; }

        /// <summary>
        /// Login of the user who recorded the signature.
        /// </summary>
        [DataMember]
        public virtual string CodeLoginSignature { get; set; }

        /// <summary>
        /// Tarifs associés à la planche affaire
        /// </summary>
        [DataMember]
        public virtual Tarification.Tarif Tarification { get; set; }

        /// <summary>
        /// Status history of the mandate; each entry points back through MandatHisto.Mandat.
        /// </summary>
        [DataMember]
        public virtual IList<MandatHisto> ListMandatsHisto { get; set; }
    }

    /// <summary>
    /// One status change of a mandate.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class MandatHisto
    {
        /// <summary>
        /// Identifier of this history entry, held as a string.
        /// </summary>
        [DataMember]
        public virtual string IdMandatHisto { get; set; }

        /// <summary>
        /// Login of the user who made this status change.
        /// </summary>
        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        /// <summary>
        /// Date of this status change.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateCreation { get; set; }

        /// <summary>
        /// Code statut =
        /// MEXC - En Cours
        /// MEXP - Exploitable
        /// METU - Etudié
        /// MICA - Impayé CIC
        /// MANN - Annullé
        /// MSLD - Soldé
        /// MPET - Petition
        /// MSTA - Stand BY
        /// </summary>
        [DataMember]
        public virtual string CodeStatut { get; set; }

        /// <summary>
        /// Back reference to the mandate; IsReference lets this cycle serialize without repetition.
        /// </summary>
        [DataMember]
        public virtual Mandat Mandat { get; set; }

        /// <summary>
        /// Only METU and MEXP count; the comparison is exact and case-sensitive, and null gives
        /// false.
        /// </summary>
        public static bool EstExploitable(string codeStatut)
        {
            return codeStatut == "METU" || codeStatut == "MEXP";
        }
    }
}
