/*
 * Company data: activity and legal form codes with labels, Italian activity codes, ownership and
 * tax flags, capital, headcount and registrations.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{

    /// <summary>
    /// Informations techniques liées à l'entreprise associée
    /// </summary>
    [DataContract]
    public class Societe
    {
        /// <summary>
        /// Code APE de l’entreprise (Activité Principale Exercée).
        /// </summary>
        [DataMember]
        public string CodeAPE { get; set; }

        /// <summary>
        /// This code and LibelleFormeJuridique are separate strings, and nothing here keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public string CodeFormeJuridique { get; set; }

        [DataMember]
        public string CodeRaeItalien { get; set; }

        [DataMember]
        public string CodeSaeItalien { get; set; }

        /// <summary>
        /// Nullable, so an unknown start date serializes as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutActivite { get; set; }

        /// <summary>
        /// Nullable flags, so an unknown answer stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsProprietaireFond { get; set; }

        [DataMember]
        public bool? IsProprietaireMurs { get; set; }

        [DataMember]
        public bool? IsReverseTVA { get; set; }

        [DataMember]
        public bool? IsTaxePro { get; set; }

        [DataMember]
        public string LibelleActivite { get; set; }

        [DataMember]
        public string LibelleFormeJuridique { get; set; }

        /// <summary>
        /// Nullable double, so a missing value stays distinct from a capital of zero.
        /// </summary>
        [DataMember]
        public double? MontantCapital { get; set; }

        [DataMember]
        public int? NbEmployes { get; set; }

        [DataMember]
        public string RaisonSociale { get; set; }


        /// <summary>
        /// RCS, Siret and TVAIntraCommunautaire each identify the company and are held
        /// independently.
        /// </summary>
        [DataMember]
        public RCS RCS { get; set; }
 
        [DataMember]
        public Siret Siret { get; set; }

        [DataMember]
        public string TVAIntraCommunautaire { get; set; }

   
    }
}
