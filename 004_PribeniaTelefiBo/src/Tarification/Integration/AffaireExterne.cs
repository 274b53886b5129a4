/*
 * Carries one incoming case as a data contract: concession and channel codes, the vehicle, the
 * contracting parties, down payment, duration, pricing inputs, LLD excess-mileage terms, lead
 * evaluations and a quotation. The class only holds values and checks none of them, so nulls,
 * negative amounts or empty lists reach whatever code reads it. No member sets Order, so the
 * serializer writes and expects members alphabetically, and declaration order has no effect on the
 * XML.
 */
using Pribenia.Telefi.Bo.Biens;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification.Integration
{
    [DataContract]
    public class AffaireExterne
    {
        /// <summary>
        /// Code concession 
        /// </summary>
        [DataMember]
        public string CodeConcession
        {
            get;
            set;
        }

        [DataMember]
        public string CodeCanal
        {
            get;
            set;
        }

        /// <summary>
        /// Bien resolves to the Bien class of this same namespace, not to anything from the Biens
        /// using, because the enclosing namespace is searched before compilation-unit usings.
        /// </summary>
        [DataMember]
        public Bien Bien
        {
            get;
            set;
        }

        [DataMember]
        public Tiers Contractant
        {
            get;
            set;
        }

        [DataMember]
        public Tiers CoContractant
        {
            get;
            set;
        }

        // Pour les entreprises
        [DataMember]
        public TiersEntreprise ContractantEntreprise
        {
            get;
            set;
        }

        /// <summary>
        /// Null means no value was sent, which is distinct from zero; DonneesTarification has its
        /// own Apport and nothing here keeps the two equal.
        /// </summary>
        [DataMember]
        public double? Apport
        {
            get;
            set;
        }

        [DataMember]
        public int? Duree
        {
            get;
            set;
        }

        /// <summary>
        /// Not nullable: if the message omits it, it stays DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateCreation
        {
            get;
            set;
        }

        [DataMember]
        public bool Synchrone
        {
            get;
            set;
        }

        /// <summary>
        /// Has no [DataMember], so it is never serialized; a deserialized instance always reads
        /// false here.
        /// </summary>
        public bool ProcessComplet
        {
            get;
            set;
        }

        [DataMember]
        public bool TiersFiche
        {
            get;
            set;
        }

        [DataMember]
        public bool ModeBrouillon
        {
            get;
            set;
        }

        [DataMember]
        public string Identifiant
        {
            get;
            set;
        }

        [DataMember]
        public DonneesTarification DonneesTarification
        {
            get;
            set;
        }

        [DataMember]
        public string CleInfoTrace
        {
            get;
            set;
        }

        [DataMember]
        // Frais Excedentaires LLD
        public int? KmBorneMiniFraisExcedentairesLLD { get; set; }

        [DataMember]
        public int? KmBorneMaxiFraisExcedentairesLLD { get; set; }

        [DataMember]
        public double? FraisKmExcedentairesLLD { get; set; }

        #region Catalyst

        [DataMember]
        public System.Guid CorrelationLeadId { get; set; }

        [DataMember]
        public List<EvaluationAffaireExt> Evaluations { get; set; }

        #endregion

        #region Cotation

        [DataMember]
        public ReponseCotation Cotation { get; set; }

        #endregion
    }
}
