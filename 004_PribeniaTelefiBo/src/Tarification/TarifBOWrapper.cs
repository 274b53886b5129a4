/*
 * Holds a Tarif with an optional ReponseCotation and a flag taken from the user, and gives
 * null-safe reads of its parties and codes. Each Get method returns null when no Tarif is held.
 * The string code getters also turn an empty code into null. The identifier is built from the
 * Tarif and the flag on first read.
 */
namespace Pribenia.Telefi.Bo.Tarification {

    using System.Runtime.Serialization;

    using Biens;

    using ReseauCommercial;

    using Tiers;

    using Habilitation;

    [DataContract]
    public class TarifBOWrapper {

        /// <summary>
        /// Not serialized, so a deserialized instance rebuilds the identifier on first read from
        /// the serialized TarifBO and flag.
        /// </summary>
        [IgnoreDataMember]
        private TarifIdentifiant _tarifIdentifiant;

        public TarifBOWrapper(Tarif tarifBO, Utilisateur utilisateur)
            : this(tarifBO, utilisateur, null) {
        }

        public TarifBOWrapper(Tarif tarifBO, Utilisateur utilisateur, ReponseCotation reponseCotation) {
            this.TarifBO = tarifBO;
            // A null user yields false rather than throwing; only an active project-mode user
            // makes the identifier show the project id.
            this.EstProjetIdVisible = utilisateur != null && utilisateur.IsActif_ModeProjet;
            this.ReponseCotation = reponseCotation;
        }

        [IgnoreDataMember]
        public bool AReponseCotation {
            get {
                return this.ReponseCotation != null;
            }
        }

        [IgnoreDataMember]
        public bool ATarifBO {
            get {
                return this.TarifBO != null;
            }
        }

        [DataMember]
        public ReponseCotation ReponseCotation { get; set; }

        [DataMember]
        public Tarif TarifBO { get; set; }

        [IgnoreDataMember]
        public TarifIdentifiant TarifIdentifiant {
            get {
                // Computes once and stores the result; a null result is not stored, so the next
                // read computes again.
                return this._tarifIdentifiant ?? (this._tarifIdentifiant = Pribenia.Telefi.Bo.Tarification.TarifIdentifiant.GetTarifIdentifiant(this.TarifBO, this.EstProjetIdVisible));
            }
        }

        /// <summary>
        /// Serialized although protected, so a deserialized wrapper computes the same identifier as
        /// the original.
        /// </summary>
        [DataMember]
        protected bool EstProjetIdVisible { get; set; }

        /// <summary>
        /// Goes from the Tarif to its Apporteur to its Concession, returning null if any link is
        /// missing.
        /// </summary>
        public Concession GetApporteur() {
            if(!this.ATarifBO)
                return null;

            var tiersApporteur = this.TarifBO.Apporteur;

            return tiersApporteur == null
                ? null
                : tiersApporteur.Concession;
        }

        public string GetCanalCode() {
            if (!this.ATarifBO)
                return null;

            var canal = this.TarifBO.Canal;

            return canal == null
                ? null
                : canal.Id;
        }

        public TiersCGA GetFournisseur() {
            if(!this.ATarifBO)
                return null;

            var tiersFournisseur = this.TarifBO.Fournisseur;

            return tiersFournisseur == null
                ? null
                : tiersFournisseur.Tiers;
        }

        public string GetMarcheCode() {
            if(!this.ATarifBO)
                return null;

            // Both null and "" give null, so callers test only for null.
            return
                string.IsNullOrEmpty(this.TarifBO.CodeMarche)
                    ? null
                    : this.TarifBO.CodeMarche;
        }

        public TiersCGA GetRepreneur() {
            if(!this.ATarifBO)
                return null;

            var tiersRepreneur = this.TarifBO.Repreneur;

            return tiersRepreneur == null
                ? null
                : tiersRepreneur.Tiers;
        }

        public string GetReseauCode() {
            if(!this.ATarifBO)
                return null;

            return
                string.IsNullOrEmpty(this.TarifBO.CodeReseau)
                    ? null
                    : this.TarifBO.CodeReseau;
        }

        public string GetSocieteGestionCode() {
            if(!this.ATarifBO)
                return null;

            return
                string.IsNullOrEmpty(this.TarifBO.CodeSocieteGestion)
                    ? null
                    : this.TarifBO.CodeSocieteGestion;
        }

        /// <summary>
        /// Unlike the code getters, no further check: the Tarif's value is returned as is.
        /// </summary>
        public TiersIntermediaireVente GetTiersIntermediaireVente() {
            return !this.ATarifBO ? null : this.TarifBO.IntermediaireVente;
        }

        public TiersConseiller GetTiersConseiller() {
            return !this.ATarifBO ? null : this.TarifBO.Conseiller;
        }

        /// <summary>
        /// Has no ATarifBO guard, so TarifBO must be set before calling.
        /// </summary>
        public TarifList ToTarifList() {
            return this.TarifBO.ToTarifList();
        }

    }
}
