/*
 * Search criteria for Tarif records, extending RechercheCritereBase<Tarif>: web-integration flag,
 * concession code, contractant, two date ranges, login, case number, include and exclude lists for
 * management-company and status codes, and an explicit id list. IsReference = true makes the
 * serializer keep object identity, writing a shared instance once and pointing back to it by
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(IsReference = true, Namespace = "")]
    public class TarifRechercheCritere : RechercheCritereBase<Tarif>
    {
        [DataMember]
        public virtual bool AffaireIntegreeParWeb
        {
            get;
            set;
        }

        [DataMember]
        public string ConcessionCode
        {
            get;
            set;
        }

        [DataMember]
        public virtual string Contractant
        {
            get;
            set;
        }

        /// <summary>
        /// Each bound is nullable and independent; nothing checks that DateDebut precedes DateFin.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateDebut
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DateFin
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DateTransfertAgenceDebut
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DateTransfertAgenceFin
        {
            get;
            set;
        }

        [DataMember]
        public string Login
        {
            get;
            set;
        }

        [DataMember]
        public virtual String NumeroAffaire
        {
            get;
            set;
        }

        /// <summary>
        /// Both overrides return fixed strings, so every instance reports "IdTarification" and "t"
        /// whatever the criteria hold.
        /// </summary>
        public override string OrderPropertyDefault
        {
            get
            {
                return "IdTarification";
            }
        }

        public override string RootAlias
        {
            get
            {
                return "t";
            }
        }

        /// <summary>
        /// The include and exclude lists are separate and not initialized; nothing here stops a
        /// code from appearing in both, or a list from being null.
        /// </summary>
        [DataMember]
        public virtual List<string> SocieteGestionCodesExclus
        {
            get;
            set;
        }

        [DataMember]
        public virtual List<string> SocieteGestionCodesInclus
        {
            get;
            set;
        }

        [DataMember]
        public virtual List<string> StatutCodesExclus
        {
            get;
            set;
        }

        [DataMember]
        public virtual List<string> StatutCodesInclus
        {
            get;
            set;
        }

        [DataMember]
        public virtual List<long> TarificationIds
        {
            get;
            set;
        }
    }
}
