using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.PolPresta;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// Tiers Intervenant
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class TiersTarification
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersTarification()
        {
            // Starts with an empty TiersBase so GetDenominationTiers and callers can read Tiers
            // without a null check until it is replaced.
            Tiers = new TiersBase();
            // A new tiers is insured by default and is neither payer nor director until set
            // otherwise.
            FlgAssure = true;
            IsPayeur = false;

            // Lists start empty so the serialization wrappers below have something to convert on a
            // freshly built object.
            ListPrestation = new List<PrestaTelefi>();
            LibelleMotifs = new List<string>();
            IsDirigeant = false;
        }

        /// <summary>
        /// Tarification du Tiers
        /// </summary>
        [DataMember]
        public virtual Tarif Tarification { get; set; }

        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public virtual int Id { get; set; }

        /// <summary>
        /// Flag indiquant si le Tiers est assuré
        /// </summary>
        [DataMember]
        public virtual bool FlgAssure { get; set; }

        /// <summary>
        /// Flag indiquant si le tiers est le payeur
        /// </summary>
        [DataMember]
        public virtual bool IsPayeur { get; set; }

        /// <summary>
        /// Code relation tiers
        /// </summary>
        [DataMember]
        public virtual TypeRelationTiers TypeRelationTiers { get; set; }

        /// <summary>
        /// Tiers est Dirigeant Mandataire
        /// </summary>
        [DataMember]
        public virtual bool IsDirigeant { get; set; }

        /// <summary>
        /// Code role tiers
        /// </summary>
        [DataMember]
        public virtual ETypeRoleTiers TypeRoleTiers { get; set; }

        /// <summary>
        /// Tiers
        /// </summary>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }

        /// <summary>
        /// Liste des prestations et gtr retenues par tiers
        /// </summary>
        public virtual IList<PrestaTelefi> ListPrestation { get; set; }
        /// <summary>
        /// Serialization wrapper exposing the IList as a concrete List under the name
        /// ListPrestation; code should use ListPrestation, not this member.
        /// </summary>
        [DataMember(Name = "ListPrestation")]
        public virtual List<PrestaTelefi> _NotUse_ListPrestation
        {
            // Converts whatever IList implementation is held into a List for the serializer.
            get { return ListPrestation.ConvertToList(); }
            set { ListPrestation = value; }
        }

        /// <summary>
        /// Liste des prestations et gtr présentées au client par tiers
        /// </summary>
        public virtual IList<PrestaPresentee> ListPrestationPresente { get; set; }
        /// <summary>
        /// Same wrapper pattern for the presented benefits, serialized as ListPrestationPresente.
        /// </summary>
        [DataMember(Name = "ListPrestationPresente")]
        public virtual List<PrestaPresentee> _NotUse_ListPrestationPresente
        {
            // The constructor does not initialize ListPrestationPresente, so this getter receives
            // null unless the list was assigned.
            get { return ListPrestationPresente.ConvertToList(); }
            set { ListPrestationPresente = value; }
        }

        /// <summary>
        /// Liste des motifs des QS du tiers
        /// </summary>
        public virtual List<string> LibelleMotifs { get; set; }
        /// <summary>
        /// Serialized under the name ListMotifsQS, so the wire name differs from the property name
        /// LibelleMotifs.
        /// </summary>
        [DataMember(Name = "ListMotifsQS")]
        public virtual List<string> _NotUse_LibelleMotifs
        {
            get { return LibelleMotifs.ConvertToList(); }
            set { LibelleMotifs = value; }
        }

        /// <summary>
        /// True only when the relation type code is exactly DIRI; this is independent of the
        /// IsDirigeant flag.
        /// </summary>
        public virtual bool EstTypeRelationTiersDirigeant()
        {
            return EstTypeRelationTiers("DIRI");
        }

        private bool EstTypeRelationTiers(string typeRelationTiersCode)
        {
            // Ordinal, case-sensitive comparison; a null relation type yields false rather than an
            // exception.
            return TypeRelationTiers != null && string.Equals(TypeRelationTiers.Code, typeRelationTiersCode, StringComparison.Ordinal);
        }

        /// <summary>
        /// Retourne la dénomination du tiers
        /// </summary>
        /// <returns></returns>
        public virtual string GetDenominationTiers(bool inclusCivilite = false, System.Collections.Generic.Dictionary<string, string> civiliteMatriceRemplacement = null, bool inclusPrenom = true)
        {
            // Returns an empty string when Tiers is null; the two trailing false arguments are
            // fixed and cannot be chosen by callers.
            return Tiers == null ? string.Empty : Tiers.GetDenominationTiers(inclusCivilite, civiliteMatriceRemplacement, inclusPrenom, false, false);
        }
    }
}
