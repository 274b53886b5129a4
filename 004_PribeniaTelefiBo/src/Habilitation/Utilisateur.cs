namespace Pribenia.Telefi.Bo.Habilitation
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Classe métier représentant un utilisateur de l'application Telefi.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Utilisateur : ValidationDateObject
    {
        /// <summary>
        /// Referentiel des codes droits utilisés par le chargement des utilisateurs
        /// </summary>
        public static class ReferentielCodeDroit
        {
            /// <summary>
            /// Gestion individualisée
            /// </summary>
            public const string GESTION_INDIVIDUALISEE = "FOPV_GESTINDIV";
        }

        /// <summary>
        /// Champ du nom d'utilisateur
        /// </summary>
        private string login;

        /// <summary>
        /// Initializes a new instance of the Utilisateur class.
        /// </summary>
        public Utilisateur()
        {
        }

        /// <summary>
        /// Gets or sets the CodeMarche.
        /// </summary>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Gets or sets the Concession.
        /// </summary>
        [DataMember]
        public virtual Pribenia.Telefi.Bo.ReseauCommercial.Concession Concession { get; set; }

        /// <summary>
        /// Surcharge de la méthode pour afficher une représentation de la classe.
        /// </summary>
        /// <returns>Affichage d'un objet de type Utilisateur</returns>
        public override string ToString()
        {
            // This string is meant for logs and display. It does not include the password or the
            // DAU login.
            return string.Format(
                "id:{0} - login:{1} - {2} {3}",
                this.IdUtilisateur,
                this.Login,
                this.Nom,
                this.Prenom);
        }

        #region Colonnes simples de la table

        /// <summary>
        /// Gets or sets the profil de l'utilisateur.
        /// </summary>
        /// <value>Profil de l'utilisateur.</value>
        [DataMember]
        public virtual Profil Profil { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the charte associée à l'utilisateur.
        /// </summary>
        /// <value>Charte associée à l'utilisateur.</value>
        [DataMember]
        public virtual Charte Charte { get; set; }

        /// <summary>
        /// Gets or sets the date de lecture du message d'actualité du client.
        /// </summary>
        /// <value>Date de lecture du message d'actualité du client.</value>
        [DataMember]
        public virtual DateTime? DateLectureMessage { get; set; }

        /// <summary>
        /// Gets or sets the identifiant du client pour la base de données.
        /// </summary>
        /// <value>Identifiant de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual int IdUtilisateur { get; set; }

        /// <summary>
        /// Gets or sets the login du client pour les connections à l'application.
        /// </summary>
        /// <value>Login de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string Login
        {
            get { return this.login; }
            // Logins are stored in upper case using the invariant culture, so lookups and
            // comparisons do not depend on case or on the server locale. Null is kept as null
            // rather than turned into an empty string.
            set { this.login = value == null ? null : value.ToUpperInvariant(); }
        }

        /// <summary>
        /// Gets or sets the login DAU du client pour les connections à l'application.
        /// </summary>
        /// <value>Login DAU de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string LoginDau { get; set; }

        /// <summary>
        /// Gets or sets the nom du client.
        /// </summary>
        /// <value>Nom de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string Nom { get; set; }

        /// <summary>
        /// Gets or sets the prénom du client.
        /// </summary>
        /// <value>Prenom de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string Prenom { get; set; }

        /// <summary>
        /// Gets or sets the Mail.
        /// </summary>
        [DataMember]
        public virtual string Mail { get; set; }

        /// <summary>
        /// Gets or sets the commentaire sur l'utilisateur.
        /// </summary>
        /// <value>Commentaire sur l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether l'utilisateur est externe.
        /// </summary>
        /// <value>Utilisateur externe associé à l'objet</value>
        [DataMember]
        public virtual bool IsExterne { get; set; }

        /// <summary>
        /// Gets or sets the type de compte de l'utilisateur (Agence externe ou Concession externe pour l'instant).
        /// </summary>
        /// <value>Type de compte de l'utilisateur</value>
        [DataMember]
        public virtual string CodeTypeCompte { get; set; }

        /// <summary>
        /// Date de début de validité de l'utilisateur.
        /// </summary>
        /// <value>Date de début de validité de l'utilisateur associé à l'objet</value>
        [DataMember]
        public override DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité de l'utilisateur.
        /// </summary>
        /// <value>Date de fin de validité de l'utilisateur associé à l'objet</value>
        [DataMember]
        public override DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Login ayant effectué les modifications.
        /// </summary>
        /// <value>Login ayant effectué les modifications sur l'utilisateur associé à l'objet</value>
        [DataMember]
        public override string LoginDebutValidite { get; set; }

        /// <summary>
        /// Login ayant effectué les modifications.
        /// </summary>
        /// <value>Login ayant effectué les modifications sur l'utilisateur associé à l'objet</value>
        [DataMember]
        public override string LoginFinValidite { get; set; }

        /// <summary>
        /// Date de création de l'utilisateur.
        /// </summary>
        /// <value>Date de création de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Date de modification de l'utilisateur.
        /// </summary>
        /// <value>Date de modification de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// Login de création.
        /// </summary>
        /// <value>Login ayant créé l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// Login de modification.
        /// </summary>
        /// <value>Login ayant modifié l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Gets or sets the Niveau de confiance d'un client.
        /// </summary>
        /// <value>Niveau de confiance d'un utilisateur associé à l'objet</value>
        [DataMember]
        public virtual int? NiveauConfiance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether utilisateur habiliter en Ouidefinitif non  null and egal a o.
        /// </summary>
        /// <value>Utilisateur indexé associé à l'objet</value>
        [DataMember]
        public virtual bool? HabiliteOuiDefinitif { get; set; }

        /// <summary>
        /// Date de la derniere connexion.
        /// </summary>
        /// <value>Date de la derniere connexion de l'utilisateur associé à l'objet</value>
        [DataMember]
        public DateTime? DateDerniereConnexion { get; set; }

        /// <summary>
        /// Date de mise à jour du mot de passe.
        /// </summary>
        /// <value>DateMotDePasse de l'utilisateur associé à l'objet</value>
        [DataMember]
        public DateTime? DateMotDePasse { get; set; }

        /// <summary>
        /// Mot de passe.
        /// </summary>
        /// <value>Mot de passe de l'utilisateur associé à l'objet</value>
        [DataMember]
        public string MotDePasse { get; set; }

        /// <summary>
        /// Gets or sets the MotDePasseDau.
        /// </summary>
        [DataMember]
        public string MotDePasseDau { get; set; }

        /// <summary>
        /// Question.
        /// </summary>
        /// <value>Question de l'utilisateur associé à l'objet</value>
        [DataMember]
        public string Question { get; set; }

        /// <summary>
        /// Reponse.
        /// </summary>
        /// <value>Reponse de l'utilisateur associé à l'objet</value>
        [DataMember]
        public string Reponse { get; set; }

        /// <summary>
        /// Gets or sets the NbDelaiValidite.
        /// </summary>
        /// <value>Nb délai de validité du mot de passe exprimé en jours de l'utilisateur associé à l'objet</value>
        [DataMember]
        public int? NbDelaiValidite { get; set; }

        /// <summary>
        /// Gets or sets the NbTentativeEnEchec.
        /// </summary>
        /// <value>Nb tentative en échec de l'utilisateur associé à l'objet</value>
        [DataMember]
        public int NbTentativeEnEchec { get; set; }

        /// <summary>
        /// Gets or sets the IsMotdePasseAChanger.
        /// </summary>
        /// <value>Booléen permettant l'usage du mot de passe exprimé en jours de l'utilisateur associé à l'objet</value>
        [DataMember]
        public bool IsMotdePasseAChanger { get; set; }

        /// <summary>
        /// Gets or sets the NbJourAvantFinValiditeMdp.
        /// </summary>
        /// <value>Valeur en jour avant la fin du mot de passe</value>
        [DataMember]
        public int NbJourAvantFinValiditeMdp { get; set; }

        /// <summary>
        /// Gets or sets the IsMotdePasseAChangerProche.
        /// </summary>
        /// <value>Booléen indiquant que le changement du mot de passe de l'utilisateur associé à l'objet est proche</value>
        [DataMember]
        public bool IsMotdePasseAChangerProche { get; set; }

        /// <summary>
        /// Gets or sets the ReportingFM.
        /// </summary>
        /// <value>Gets or sets the ReportingFM</value>
        [DataMember]
        public bool IsReportingFMUtilise { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether la gestion est automatique.
        /// </summary>
        /// <value>a gestion est automatique de l'utilisateur associé à l'objet</value>
        [DataMember]
        public bool IsGestionAutomatique { get; set; }

        /// <summary>
        /// Gets or sets the focus service par defaut.
        /// </summary>
        /// <value>focus service par defaut de l'utilisateur associé à l'objet</value>
        [DataMember]
        public string ServiceDefaut { get; set; }

        /// <summary>
        /// Permet de renvoyer la liste des services de l'utilisateur
        /// </summary>
        /// <returns>Liste des codes service de l'utilisateur</returns>
        public virtual List<string> GetListService()
        {
            // The account type decides where the services come from. An agency user has a direct
            // list, a multi-site external user has user/service links, and every other type gets
            // an empty list.
            if (this.IsUtilisateurAgence())
            {
                if (this.ListService == null)
                {
                    // Callers always receive a list and never null, so they can enumerate the
                    // result without checking it.
                    return new List<string>();
                }

                // Returns a copy, so a caller that changes the result does not change ListService.
                return this.ListService.ToList();
            }
            else if (this.IsUtilisateurExterneMultiSite())
            {
                // For a multi-site external user the codes come from the user/service links, in
                // link order. Duplicate codes are kept as they are.
                var list = new List<string>();
                if (this.ListUtilisateurService != null && this.ListUtilisateurService.Any())
                {
                    foreach (var uti in this.ListUtilisateurService)
                    {
                        list.Add(uti.CodeService);
                    }
                }

                return list;
            }
            else if (this.IsUtilisateurConcession())
            {
                /* Pas de rattachement en dur à un service en concession :
                   Ce rattachement est situé dans les agences liées à la concession soit :
                   - géré directement par l'atelier Concession
                   - géré par un service agence rattaché à la Concession 
                   --> fonctionnement géré d'un point de vue fonctionnel */

                return new List<string>();
            }
            else
            {
                // Covers external users whose type is neither "C" nor "R", and internal users
                // whose type is not "A".
                return new List<string>();
            }
        }

        /// <summary>
        /// Gets or sets the ListService.
        /// </summary>
        /// <value>Liste des services gérés par l'utilisateur</value>
        public virtual IList<string> ListService { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des services gérés par l'utilisateur</value>
        [DataMember(Name = "ListService")]
        public virtual List<string> _NotUse_ListService
        {
            // This serializer-facing twin of ListService exists because the data contract exposes
            // a concrete List while the mapped property is an IList. Reading it goes through
            // ConvertToList. Writing it replaces the mapped list with the received instance.
            get { return this.ListService.ConvertToList(); }
            set { this.ListService = value; }
        }

        /// <summary>
        /// Gets or set la liste des GMF autorisés.
        /// </summary>
        /// <value>Liste des GMF autorisés</value>
        public virtual IList<Pribenia.Telefi.Bo.ReseauCommercial.Agence> ListAgence { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des agences autorisées</value>
        [DataMember(Name = "ListAgence")]
        public virtual List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> _NotUse_ListAgence
        {
            // Same pattern as the service list: the contract exposes a concrete List, and writing
            // it replaces ListAgence outright instead of merging into it.
            get { return this.ListAgence.ConvertToList(); }
            set { this.ListAgence = value; }
        }

        /// <summary>
        /// Gets or sets the list de restrictions sur les natures.
        /// </summary>
        /// <value>Liste des restrictions sur les natures associées à l'objet</value>
        public virtual IList<RestrictionNature> ListRestrictionsNature { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des restrictions sur les natures</value>
        [DataMember(Name = "ListRestrictionsNature")]
        public virtual List<RestrictionNature> _NotUse_ListRestrictionsNature
        {
            // Serializer-facing copy of ListRestrictionsNature. Writing it replaces the whole
            // collection.
            get { return this.ListRestrictionsNature.ConvertToList(); }
            set { this.ListRestrictionsNature = value; }
        }

        /// <summary>
        /// Gets or sets the list de restrictions sur les droits.
        /// </summary>
        /// <value>Liste des restrictions sur les droits associées à l'objet</value>
        public virtual IList<RestrictionDroit> ListRestrictionsDroit { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des restrictions sur les droits</value>
        [DataMember(Name = "ListRestrictionsDroit")]
        public virtual List<RestrictionDroit> _NotUse_ListRestrictionsDroit
        {
            // Serializer-facing copy of ListRestrictionsDroit. The collection received here is the
            // one GetDroitProfil uses to restrict rights on the client side.
            get { return this.ListRestrictionsDroit.ConvertToList(); }
            set { this.ListRestrictionsDroit = value; }
        }

        /// <summary>
        /// Gets or sets the ListConcessionAutorisePourLeCompeDe.
        /// </summary>
        /// <value>Liste des concessions autorisées pour des comptes de type C</value>
        public virtual IList<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> ListConcessionAutorisePourLeCompeDe { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des concessions autorisées pour le compte de</value>
        [DataMember(Name = "ListConcessionAutorisePourLeCompeDe")]
        public virtual List<Pribenia.Telefi.Bo.ReseauCommercial.ConcessionLibelle> _NotUse_ListConcessionAutorisePourLeCompeDe
        {
            // Serializer-facing copy of the concession list. Writing it replaces the whole
            // collection.
            get { return this.ListConcessionAutorisePourLeCompeDe.ConvertToList(); }
            set { this.ListConcessionAutorisePourLeCompeDe = value; }
        }

        /// <summary>
        /// Gets or sets the list de restrictions des types de statut de mission.
        /// </summary>
        /// <value>Liste des restrictions des types de statut de mission associées à l'objet</value>
        public virtual IList<RestrictionType> ListRestrictionType { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des restrictions des types</value>
        [DataMember(Name = "ListRestrictionType")]
        public virtual List<RestrictionType> _NotUse_ListRestrictionType
        {
            // Serializer-facing copy of ListRestrictionType. Writing it replaces the whole
            // collection.
            get { return this.ListRestrictionType.ConvertToList(); }
            set { this.ListRestrictionType = value; }
        }

        /// <summary>
        /// Gets or sets the ListUtilisateurService
        /// </summary>
        /// <value>Liste des Utilisateur/Service autoirés pour des comptes de type R pour la recherche des OPVs</value>
        public virtual IList<UtilisateurService> ListUtilisateurService { get; set; }

        /// <summary>
        /// Methode permettant de convertir en List
        /// </summary>
        /// <value>Liste des Utilisateur/Service autorisés</value>
        [DataMember(Name = "ListUtilisateurService")]
        public virtual List<UtilisateurService> _NotUse_ListUtilisateurService
        {
            // Serializer-facing copy of ListUtilisateurService, which GetListService reads for
            // multi-site external users.
            get { return this.ListUtilisateurService.ConvertToList(); }
            set { this.ListUtilisateurService = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether l'utilisateur est bloqué pour utilisation des OPV.
        /// </summary>
        /// <value>Etat Bloqué de l'utilisateur associé à l'objet</value>
        [DataMember]
        public virtual bool IsBloque { get; set; }

        /// <summary>
        /// Permet de récupérer la valeur du droit du profil donné.
        /// </summary>
        /// <param name="codeDroit">Code du droit dont on veut récupérer la valeur.</param>
        /// <returns>Valeur du droit du profil pour cet utilisateur.</returns>
        public virtual bool GetDroitProfil(string codeDroit)
        {
            // Without a profile no right can be granted, so every profile-based flag reads false
            // for a user whose Profil was not loaded.
            if (this.Profil == null)
            {
                return false;
            }

            // The restriction is looked up before the profile checks, but it only takes effect at
            // the end, once the profile value is known; a user restriction never turns on a right
            // the profile lacks.
            RestrictionDroit droitRestreint = null;
            if (this.ListRestrictionsDroit != null)
            {
                // Only the first restriction with this code is used; any further entries with the
                // same code are ignored.
                droitRestreint = this.ListRestrictionsDroit.Find(droit => droit.Droit.Code == codeDroit);
            }

            // An empty right list is treated like a missing profile: every right is false.
            if (this.Profil.ListDroits == null || this.Profil.ListDroits.Count == 0)
            {
                return false;
            }

            // A code missing from the profile's list means the right is not granted, even if a
            // restriction exists for it.
            var droitProfil = this.Profil.ListDroits.Find(droit => droit.Droit.Code == codeDroit);
            if (droitProfil == null)
            {
                return false;
            }

            // This is the profile's own value, before any read-implied-by-write rule and before
            // the user restriction.
            var droitCalcule = droitProfil.Actif;

            // Gérer successivement les cas (A) (B) (C) (D) dans le cadre de l'audit des droits sur la consultation des offres
            if (codeDroit.StartsWith("FOPV_CON"))
            {
                // Maps a consultation code to its modification counterpart by prefix, e.g.
                // "FOPV_CONPPX" becomes "FOPV_MODPPX". Replace swaps every occurrence, so a code
                // that repeats "FOPV_CON" further along would change there as well.
                var codeDroitModifcation = codeDroit.Replace("FOPV_CON", "FOPV_MOD");
                var droitModification = this.Profil.ListDroits.Find(droit => droit.Droit.Code == codeDroitModifcation);
                // If no modification right exists with the derived code, the consultation value
                // stays as the profile set it.
                if (droitModification != null)
                {
                    // Holding the modification right implies the consultation right, so the result
                    // can only become true here, never false.
                    droitCalcule = droitCalcule || droitModification.Actif;
                }
            }

            // Rule applied by the three branches below. The result is false when the restriction
            // is active, whatever the profile says. The result is true when the profile grants the
            // right and the restriction is inactive. The result stays false when the profile does
            // not grant it.
            if (droitRestreint != null)
            {
                if (droitCalcule && droitRestreint.Actif)
                {
                    return false;
                }
                else if (droitCalcule && !droitRestreint.Actif)
                {
                    return true;
                }
                else if (!droitCalcule)
                {
                    return false;
                }
            }

            // Reached only when the user has no restriction for this code.
            return droitCalcule;
        }

        /// <summary>
        /// Gets a value indicating if the A is active.
        /// </summary>
        [DataMember]
        public bool IsActif_A
        {
            // All IsActif_* flags are computed on every read. The empty setter only exists so the
            // data contract serializer can deserialize the member; any value it receives is
            // discarded and the flag is recomputed from the profile.
            get { return this.GetDroitProfil("A"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the B is active.
        /// </summary>
        [DataMember]
        public bool IsActif_B
        {
            get { return this.GetDroitProfil("B"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the C is active.
        /// </summary>
        [DataMember]
        public bool IsActif_C
        {
            get { return this.GetDroitProfil("C"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the D is active.
        /// </summary>
        [DataMember]
        public bool IsActif_D
        {
            get { return this.GetDroitProfil("D"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the E is active.
        /// </summary>
        [DataMember]
        public bool IsActif_E
        {
            get { return this.GetDroitProfil("E"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the F is active.
        /// </summary>
        [DataMember]
        public bool IsActif_F
        {
            get { return this.GetDroitProfil("F"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the G is active.
        /// </summary>
        [DataMember]
        public bool IsActif_G
        {
            get { return this.GetDroitProfil("G"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the S is active.
        /// </summary>
        [DataMember]
        public bool IsActif_S
        {
            get { return this.GetDroitProfil("S"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the crédit classique is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Credit_Classique
        {
            // Flags like this one are computed values: assigning them has no effect, so rights can
            // only be changed through the profile or through the restrictions.
            get { return this.GetDroitProfil("CRED1"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the crédit cool is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Credit_Cool
        {
            get { return this.GetDroitProfil("CRED2"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the LOA Classique is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Loa_Classique
        {
            get { return this.GetDroitProfil("LOA1"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the LOA Cool Concession is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Loa_CoolConcession
        {
            get { return this.GetDroitProfil("LOA2"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the LOA Cool Pribenia is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Loa_CoolPribenia
        {
            get { return this.GetDroitProfil("LOA3"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the LLD Cool Concession is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Lld_CoolConcession
        {
            get { return this.GetDroitProfil("LLD1"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the LLD Cool Pribenia is active.
        /// </summary>
        [DataMember]
        public bool IsActif_Lld_CoolPribenia
        {
            get { return this.GetDroitProfil("LLD2"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Editer devis est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerDevis
        {
            get { return this.GetDroitProfil("FOPV_ED"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Editer la porte prix est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerPortePrix
        {
            get { return this.GetDroitProfil("FOPV_EPP"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Editer la liste des pieces a fournir est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerPieceAFournir
        {
            get { return this.GetDroitProfil("FOPV_ELPF"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Dupliquer la tarification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DupliquerTarification
        {
            get { return this.GetDroitProfil("FOPV_DT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Afficher la proposition hors offre est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AfficherPropositionHorsOpv
        {
            get { return this.GetDroitProfil("FOPV_LPTHOPV"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit Editer les documents contractuels complets est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerDocumentsContractuelsComplets
        {
            get { return this.GetDroitProfil("FOPV_EDC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit transfert d'agence est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TransfertAgence
        {
            get { return this.GetDroitProfil("FOPV_TA"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit passer l'etude sans suite est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_PasserSansSuite
        {
            get { return this.GetDroitProfil("FOPV_PSS"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit lister toutes les tarifs de l'encours de la concession.
        /// </summary>
        [DataMember]
        public bool IsActif_ListerToutesTarifsEncoursdelaConcession
        {
            get { return this.GetDroitProfil("FOPV_TARCPT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit visualiser toutes les concessions est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_VisualiserToutesConcessions
        {
            get { return this.GetDroitProfil("FOPV_CONCAG"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit visuaiser les comptes internes est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_VisualiserComptesInternes
        {
            get { return this.GetDroitProfil("FOPV_CONINT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit editer la confirmation d'accord avec accord est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerConfirmationAccord
        {
            get { return this.GetDroitProfil("FOPV_ECOA"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit permutation code contractant est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_CodePermuterContractant
        {
            get { return this.GetDroitProfil("FOPV_PERM"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit tarification expert est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationExpert
        {
            get { return this.GetDroitProfil("FOPV_TAREXP"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit bareme politique de prix derogatoire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationPolPrixDerogatoire
        {
            get { return this.GetDroitProfil("FOPV_BARDERO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit modifier la politique de prix est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierPolitiquePrix
        {
            get { return this.GetDroitProfil("FOPV_MODPPX"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the droit modifier la politique de prestations est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierPolitiquePrestation
        {
            get { return this.GetDroitProfil("FOPV_MODPPA"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the administrer les canaux est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AdministrerCanaux
        {
            get { return this.GetDroitProfil("FOPV_ADMCAN"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the administrer les évenements est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AdministrerEvenements
        {
            get { return this.GetDroitProfil("FOPV_ADMEVENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter la politique de prix courant est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterPolitiquePrix
        {
            // Consultation is granted when modification is granted, or when the profile holds the
            // consultation right itself. The modification side already includes the user
            // restriction.
            get { return this.IsActif_ModifierPolitiquePrix || this.GetDroitProfil("FOPV_CONPPX"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter une politique de prestation est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterPolitiquePrestation
        {
            // Modifying the prestation policy implies consulting it. Either right is enough.
            get { return this.IsActif_ModifierPolitiquePrestation || this.GetDroitProfil("FOPV_CONPPA"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les profils est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterProfil
        {
            // Modifying profiles implies consulting them. Either right is enough.
            get { return this.IsActif_ModifierProfil || this.GetDroitProfil("FOPV_CONPRO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de modifier les profils est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierProfil
        {
            get { return this.GetDroitProfil("FOPV_MODPRO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter la fiche produit est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterFicheProduit
        {
            // Modifying the product sheet implies consulting it. Either right is enough.
            get { return this.IsActif_ModifierFicheProduit || this.GetDroitProfil("FOPV_CONFIC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de configurateur vendeur est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConfigurateurVendeur
        {
            get { return this.GetDroitProfil("FOPV_CONFVEND"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de modifier la fiche produit est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierFicheProduit
        {
            get { return this.GetDroitProfil("FOPV_MODFIC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter un message est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterMessage
        {
            // Modifying messages implies consulting them. Either right is enough.
            get { return this.IsActif_ModifierMessage || this.GetDroitProfil("FOPV_CONMES"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de modifier les messages est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierMessage
        {
            get { return this.GetDroitProfil("FOPV_MODMES"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les comptes de tarification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterCompte
        {
            // The result depends only on the tariff-account modification right and on
            // "FOPV_CONCOM". The value read from IsActif_ModifierCompte does not enter the result.
            get { var toto = this.IsActif_ModifierCompte; return this.IsActif_ModifierCompteTarification || this.GetDroitProfil("FOPV_CONCOM"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de modifier les comptes est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierCompte
        {
            get { return this.GetDroitProfil("FOPV_MODCOM"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de modifier les comptes de tarification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierCompteTarification
        {
            get { return this.GetDroitProfil("FOPV_MODCOMTARIF"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les concessions est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterConcessions
        {
            get { return this.GetDroitProfil("FOPV_CONCONC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les référentiels techniques est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterReferentielsTechnique
        {
            get { return this.GetDroitProfil("FOPV_CONTECH"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les affaires par agence non interne est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterAffairesParAgenceNonInterne
        {
            get { return this.GetDroitProfil("FOPV_AFPARSERV"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les affaires de tous les sites est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterAffairesAllAgences
        {
            get { return this.GetDroitProfil("FOPV_SERVICEALL"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de tarifer le compte de est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TariferCompteDe
        {
            get { return this.GetDroitProfil("FOPV_COMPTEDE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if pour le droit 'Gérer la gestion individualisée' un dossier est modifier par son agence.
        /// </summary>
        /// <returns>Retourn true ou false sur le droit associé.</returns>
        [DataMember]
        public bool IsActif_ModifierDossierAgence
        {
            get { return this.GetDroitProfil("FOPV_PORMODIF"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de modifier l'agence de gestion est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierAgenceGestion
        {
            get { return this.GetDroitProfil("FOPV_AGEST"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de etudier une affaire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EtudierAffaire
        {
            get { return this.GetDroitProfil("FOPV_ETU"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'administrer une affaire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AdminAffaire
        {
            get { return this.GetDroitProfil("FOPV_ADMAFF"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'exporter la politique de prix est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ExporterPolitiquePrix
        {
            get { return this.GetDroitProfil("FOPV_EXPPPRIX"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de tarifer le compte interne est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationCanalAcquisitionInterne
        {
            get { return this.GetDroitProfil("FOPV_TARCANACQ"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de tarifer le compte web indirect est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationCanalAcquisitionWebIndirect
        {
            // This flag is a constant false and never reads the profile, so no profile setting or
            // restriction can turn it on.
            get { return false; }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de tarifer le compte web direct est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationCanalAcquisitionWebDirect
        {
            get { return this.GetDroitProfil("FOPV_TARCANACQDRTWEB"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de tarifer le compte derogatoire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationCanalAcquisitionDerogatoire
        {
            get { return this.GetDroitProfil("FOPV_TARCANADE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'utilisation d'une base complete d'CYSATIX est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_UtilisationBaseCompleteCYSATIX
        {
            get { return this.GetDroitProfil("FOPV_UTICPLALD"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'historisation des contacts est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_HistorisationContact
        {
            get { return this.GetDroitProfil("FOPV_HISTCONT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de saisir des commentaires détaillés est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_CommentairesDetailles
        {
            get { return this.GetDroitProfil("FOPV_COMMENTDET"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de réaffectation des gestionnaires est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ReaffectationGestionnaire
        {
            get { return this.GetDroitProfil("FOPV_REAFFECGEST"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de configurer les options et accessoires du véhicule est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConfigurerVehiculeOptionsAccessoires
        {
            get { return this.GetDroitProfil("FOPV_CFGVEHOPTACC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de envoyer devis proposition est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EnvoyerDevis
        {
            get { return this.GetDroitProfil("FOPV_ENVDEVIS"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'informer l'interlocuteur sur changement de statut est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_InformerInterlocuteurChangementStatut
        {
            get { return this.GetDroitProfil("FOPV_INFINTCHGSTA"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'invalidation d'un parcours Signature électronique (DMT) est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_InvaliderSE
        {
            get { return this.GetDroitProfil("DMT_SIGELEC_INV"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Gestion individualisée est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GestionIndividualisee
        {
            // Uses the shared constant so that user loading and this flag refer to the same right
            // code.
            get { return this.GetDroitProfil(Utilisateur.ReferentielCodeDroit.GESTION_INDIVIDUALISEE); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Gestion dématérialisée est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GestionDocumentsDematerialises
        {
            get { return this.GetDroitProfil("FOPV_DOCUMENTDEMAT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Fil de discussion est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_FilDiscussion
        {
            get { return this.GetDroitProfil("FOPV_FILDISCUSSION"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Gestion documents : Suivi document et Modification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GestionDocSuiviDocumentModification
        {
            get { return this.GetDroitProfil("FOPV_SUIVIDOCUMENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Dupliquer avec tarification en étude est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DupliquerTarificationEnEtude
        {
            get { return this.GetDroitProfil("FOPV_DUPETU"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de l'offre Papier Uniquement est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_OffrePapierUniquement
        {
            get { return this.GetDroitProfil("FOPV_SIGELECTRO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de scanner les pièces justificatives est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ScannerPiecesJustificatives
        {
            get { return this.GetDroitProfil("FOPV_SCANPIECES"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'accéder à l'outil Vivacontact est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccederOutilVivacontact
        {
            get { return this.GetDroitProfil("FOPV_VIVACONTACT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'envoyer AccesSignatureElectronique au CallCenter est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EnvoyerAccesSignatureElectroniqueAuCallCenter
        {
            get { return this.GetDroitProfil("DMT_SIGELEC_CALL"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'envoyer AccesSignatureElectronique au Client est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EnvoyerAccesSignatureElectroniqueAuClient
        {
            get { return this.GetDroitProfil("DMT_SIGELEC_CLI"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de choisir vendeur est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ChoisirVendeur
        {
            get { return this.GetDroitProfil("FOPV_CHOIXVEND"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit Notifier l'évènement est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_NotifierEvenement
        {
            get { return this.GetDroitProfil("FOPV_NOTIFEVENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de gérer les notes est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GererNotes
        {
            // Reads the same right code as IsActif_CommentairesDetailles, so both flags always
            // carry the same value.
            get { return this.GetDroitProfil("FOPV_COMMENTDET"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'utiliser le mode projet est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModeProjet
        {
            get { return this.GetDroitProfil("FOPV_MODEPROJET"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de sélectionner toutes les affaires est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_SelectionnerToutesAffaires
        {
            get { return this.GetDroitProfil("FOPV_SELALLAFFAIRE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'éditer le bon de commande.
        /// </summary>
        [DataMember]
        public bool IsActif_EditerBonCommande
        {
            get { return this.GetDroitProfil("FOPV_BONCOMMANDE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'envoyer une notification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EnvoyerNotification
        {
            get { return this.GetDroitProfil("FOPV_ENVEVENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit Dupliquer avec Liaison est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DupliquerAvecLiaison
        {
            get { return this.GetDroitProfil("FOPV_DUPLIAI"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de rechercher l'antériorité tiers gestionnaire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_RechercherAnterioriteTiersGestionnaire
        {
            get { return this.GetDroitProfil("FOPV_ANTGEST"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de s'affranchir de l'obligation de montage est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_MontageInterdit
        {
            get { return this.GetDroitProfil("FOPV_SANSMONTAGE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de s'affranchir du contrôle des tiers est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DesactiverControleTiersMontage
        {
            get { return this.GetDroitProfil("FOPV_NOCTRLTIERS"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de choisir un compte est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ChoisirCompte
        {
            get { return this.GetDroitProfil("FOPV_CHOIXCOMPTE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de portefeuille Etudes à risques est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_PortefeuilleRisque
        {
            get { return this.GetDroitProfil("FOPV_PORTRISQUE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de portefeuille PFP est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_PortefeuillePFP
        {
            get { return this.GetDroitProfil("FOPV_PORTPFP"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de gerer le mandat en offre magasin est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GererMandat
        {
            get { return this.GetDroitProfil("FOPV_GESTMANDAT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les politiques de prestation promo.
        /// </summary>
        [DataMember]
        public bool IsActif_TarificationPolPrestaPromo
        {
            get { return this.GetDroitProfil("FOPV_POLPRESTAPROMO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the accès extranet apporteur est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesExtranetApporteur
        {
            get { return this.GetDroitProfil("FOPV_EXTAPP"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the accès à la notification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesNotificationApporteur
        {
            get { return this.GetDroitProfil("FOPV_MAILDOCUMENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the accès à l'extranet en modification est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GestionDocModificationPieces
        {
            get { return this.GetDroitProfil("FOPV_MAJLISTDOCUMENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'alerte de consultation est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AlerteConsulation
        {
            get { return this.GetDroitProfil("FOPV_ALERTE_CONSULT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'inversion manuelle du flag dématérialisé est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_InversionManuelleFlagDematerialisee
        {
            get { return this.GetDroitProfil("FOPV_FLAGDEMAT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if l'accès à la gestion documents en consultation est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_GestionDocSuiviDocumentLectureSeule
        {
            get { return this.GetDroitProfil("FOPV_SUIVIDOCLEC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de consulter les événements techniques est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterEvenementsTechniques
        {
            get { return this.GetDroitProfil("FOPV_EVTSTECH"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de decision risque est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesDecisionRisque
        {
            get { return this.GetDroitProfil("FOPV_DECISIONRISQUE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de saisir une prise de gage est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_PriseGage
        {
            get { return this.GetDroitProfil("FOPV_PRISEGAGE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de consulter les affaires dématérialisées Client est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DematClient
        {
            get { return this.GetDroitProfil("FOPV_DEMATCLIENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de consulter le portefeuille web est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesPortefeuilleWeb
        {
            get { return this.GetDroitProfil("FOPV_PORTEFEUILLEWEB"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de déclaré un état de santé est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_DeclarationEtatDeSante
        {
            get { return this.GetDroitProfil("FOPV_Q_SANTE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if the le droit de pré-évaluer un dossier PFP  est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_PfpPreevaluation
        {
            get { return this.GetDroitProfil("FOPV_PREVAL"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de consulter les actualités est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesActualite
        {
            get { return this.GetDroitProfil("FOPV_ACCESACTUALITE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de modification de signature electronique Telefi3 (DAU) et/ou ASAD est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_BloquageSignatureElectroniqueTelefi3
        {
            get { return this.GetDroitProfil("FOPV_DAU_SIGELEC"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de modification du Portefeuille études Telefi3 (DAU) et/ou Vivacontact est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_BloquagePortefeuilleEtudeTelefi3
        {
            get { return this.GetDroitProfil("FOPV_DAU_PFETU"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de Renouveler en Premium est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_RenouvelantPremium
        {
            get { return this.GetDroitProfil("FOPV_RENPREM"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de consulter les départements en fraude est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ConsulterDepartements
        {
            get { return this.GetDroitProfil("FOPV_CONDPTFRAUDE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de modifier les départements en fraude est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ModifierDepartements
        {
            get { return this.GetDroitProfil("FOPV_MODDPTFRAUDE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'accéder au Portefeuille recent est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AccesPortefeuilleRecent
        {
            get { return this.GetDroitProfil("FOPV_PORTERECENT"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Entretien obligastoire est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_La11EntretientObligatoire
        {
            get { return this.GetDroitProfil("FOPV_LA11RPU"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit visualiser le detail des cotations est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_VisualiserDetailsCotations
        {
            get { return this.GetDroitProfil("FOPV_VISUREPR"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'avoir le message d'alerte en cas de QR LOT2 est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_InterdictionQrLot2
        {
            get { return this.GetDroitProfil("FOPV_QRLOT2"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Activation Credit Ballon Par Apporteur est actif.
        /// </summary>
        [DataMember]
        public bool ActivationCreditBallonParApporteur
        {
            get { return this.GetDroitProfil("FOPV_CREDITBALLON"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit Appel Asynchrone du service FOPV_REPRISE_VR est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_VrAsynchroneParProfil
        {
            get { return this.GetDroitProfil("FOPV_VRASYNCHRONE"); }
            set { return; }
        }
        #region DG Controle DG Commercial Haute
        /// <summary>
        /// Permet de récupérer la valeur du droit de la concession donné.
        /// </summary>
        /// <param name="codeDroit">Code du droit dont on veut récupérer la valeur.</param>
        /// <returns>Valeur du droit de la concession pour cet utilisateur.</returns>
        public virtual bool GetDroitConcession(string codeDroit)
        {
            // A user without a concession gets false for every dealer-group right.
            if (this.Concession == null)
            {
                return false;
            }

            // Collects at most one entry for this code from the GRRE grouping and one from the
            // GRCO group. Either source may be missing.
            List<IDroitSource> liste = new List<IDroitSource>();
            Pribenia.Telefi.Bo.ReseauCommercial.Regroupement regroupement = this.Concession.GroupeGrre;
            if (regroupement != null)
            {
                if (regroupement.ListDroits != null && regroupement.ListDroits.Count > 0)
                {
                    // Only the first entry for this code in the grouping is kept.
                    IDroitSource droitRessort = regroupement.ListDroits.Where(droit => droit.CodeDroit == codeDroit).FirstOrDefault();
                    if (droitRessort != null)
                    {
                        liste.Add(droitRessort);
                    }
                }
            }

            Pribenia.Telefi.Bo.ReseauCommercial.Groupe groupe = this.Concession.GroupeGrco;
            if (groupe != null)
            {
                if (groupe.ListDroits != null && groupe.ListDroits.Count > 0)
                {
                    // Only the first entry for this code in the group is kept.
                    IDroitSource droitGroupe = groupe.ListDroits.Where(droit => droit.CodeDroit == codeDroit).FirstOrDefault();
                    if (droitGroupe != null)
                    {
                        liste.Add(droitGroupe);
                    }
                }
            }

            // If neither source defines the code, the right is refused.
            if (liste.Count == 0)
            {
                return false;
            }

            // The sort order comes from the IDroitSource comparison. Whichever entry sorts first
            // decides the result, so that comparison sets which source takes precedence when both
            // define the code.
            liste.Sort();

            IDroitSource droitConcession = liste.FirstOrDefault();
            if (droitConcession == null)
            {
                return false;
            }

            // Unlike the profile rights, these rights are not adjusted by the user's restrictions.
            return droitConcession.Actif;
        }

        /// <summary>
        /// Gets a value indicating if le EncadrementMontantRepriseEnNeuf est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EncadrementMontantRepriseEnNeuf
        {
            // This flag reads the dealer's group settings, not the user profile, so two users of
            // the same concession always get the same value.
            get { return this.GetDroitConcession("FAPP_ECADREMENTVRVN"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le EncadrementMontantRepriseEnOccasion est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EncadrementMontantRepriseEnOccasion
        {
            get { return this.GetDroitConcession("FAPP_ECADREMENTVRVO"); }
            set { return; }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating if le droit de reconnaissance QR est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ReconnaissanceQR
        {
            get { return this.GetDroitProfil("FOPV_QR"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit de deblocage dossier est actif.
        /// </summary>
        public bool IsActif_DeblocageDossier
        {
            get { return this.GetDroitProfil("FOPV_DEBLOCAGE"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'accès à l'ancien parcours SE est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AncienParcoursSe
        {
            get { return this.GetDroitProfil("FOPV_OLDSIGELECTRO"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating if le droit d'administrer le seuil d'alerte engagement reprise est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_AdministrerSeuilAlerteEngagementReprise
        {
            get { return this.GetDroitProfil("FOPV_SEUILALERTEER"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit d'accéder à l'espace client Démat + est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_EspaceClientDematPlus
        {
            get { return this.GetDroitProfil("FOPV_ESPCLIE_DEMATP"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating si le droit de gérer les bénéficiares effectifes est actif.
        /// </summary>
        [DataMember]
        public bool IsActif_ValiderBeneficiairesEffectifs
        {
            get { return this.GetDroitProfil("FOPV_BE_VALIDER"); }
            set { return; }
        }

        /// <summary>
        /// Gets a value indicating the code d'une Concession de territorialité française.
        /// </summary>
        [DataMember]
        public static string CodeTerritorialite
        {
            // This is a fixed value shared by all instances. The empty setter only satisfies the
            // attribute contract and never changes the value.
            get { return "1"; }
            set { return; }
        }

        /// <summary>
        /// Propriété indiquant si pour le service passé en paramètre, le vendeur est associé au service
        /// </summary>
        /// <param name="codeService">Code du service à tester</param>
        /// <returns>Vrai si l'utilisateur est rattaché au service passé en paramètre},sinon Fau</returns>
        public bool IsInService(string codeService)
        {
            // Matching is exact and case-sensitive. A null list or a null code gives false, except
            // that a null entry in the list matches a null code.
            if (this.ListService != null)
            {
                // This reads ListService whatever the account type is, unlike GetListService,
                // which ignores this list for non-agency users.
                foreach (string item in this.ListService)
                {
                    if (item == codeService)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Permet de trier selon l'ordre alphabetique descendant.
        /// </summary>
        /// <param name="parstrCodeSocieteGestion1">premier valeur a comparer.</param>
        /// <param name="parstrCodeSocieteGestion2">second valeur a comparer.</param>
        /// <returns>le résultat du tri</returns>
        private int CompareDesc(string parstrCodeSocieteGestion1, string parstrCodeSocieteGestion2)
        {
            // L'ordre est inversé pour trier dans l'ordre descendant soit DCBA..
            return parstrCodeSocieteGestion2.CompareTo(parstrCodeSocieteGestion1);
        }

        /// <summary>
        /// Recherche la société de gestion de l'utilisateur, celle du marché en cours.
        /// </summary>
        /// <returns>Retourne le code de la société de gestion, si il n'y en a pas renvoie ""</returns>
        public string GetCodeSocieteGestion()
        {
            List<string> listCodeSocieteGestion = null;

            // Pour chaque réseau valide du vendeur, je cherche celui du marché sélectionné
            if (this.Concession != null && this.Concession.ListReseauValide != null)
            {
                // Only the concession's valid networks for the user's current market are
                // considered. If CodeMarche is null, only networks whose market code is also null
                // match.
                List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> listReseauStucture = this.Concession.ListReseauValide.FindAll(r => r.CodeMarche == this.CodeMarche);
                if (listReseauStucture != null && listReseauStucture.Count > 0)
                {
                    listCodeSocieteGestion = new List<string>();
                    foreach (Pribenia.Telefi.Bo.ReseauCommercial.Reseau reseau in listReseauStucture)
                    {
                        // Every matched network must have a management company set before this
                        // line reads its code.
                        listCodeSocieteGestion.Add(reseau.SocGestionCharte.Code);
                    }

                    if (listCodeSocieteGestion.Count > 0)
                    {
                        // When several networks match, the code that sorts last alphabetically is
                        // chosen. For example, between "B1" and "A2" the result is "B1".
                        listCodeSocieteGestion.Sort(CompareDesc);
                        return listCodeSocieteGestion[0];
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            // An empty string, not null, means that no network matches the market or that the
            // concession data is absent.
            return "";
        }

        /// <summary>
        /// Test si l'utilisateur est d'un type AGENCE
        /// </summary>
        /// <returns>true si utilisateur Agence</returns>
        public bool IsUtilisateurAgence()
        {
            // Account types are combined with the external flag. For example, an external user
            // with type "A" is not an agency user, and falls to the empty-list branch of
            // GetListService.
            return !this.IsExterne && this.CodeTypeCompte == "A";
        }

        /// <summary>
        /// Test si l'utilisateur est d'un type CONCESSION
        /// </summary>
        /// <returns>true si utilisateur Concession</returns>
        public bool IsUtilisateurConcession()
        {
            // Type "C" counts as a concession account only for external users.
            return this.IsExterne && this.CodeTypeCompte == "C";
        }

        /// <summary>
        /// Test si l'utilisateur est d'un type EXTERNE MULTI-SITE
        /// </summary>
        /// <returns>true si utilisateur Externe Multi-Site</returns>
        public bool IsUtilisateurExterneMultiSite()
        {
            // Type "R" counts as multi-site only for external users. These users take their
            // services from ListUtilisateurService.
            return this.IsExterne && this.CodeTypeCompte == "R";
        }

        /// <summary>
        /// Gets a value indicating whether l'utilisateur est un compte dau.
        /// </summary>
        /// <value>Informative, pas de correspondance en base.</value>
        public bool IsUserDau
        {
            get
            {
                // Only the DAU login is checked. An empty DAU login counts the same as none, and
                // the DAU password is not checked.
                return !string.IsNullOrEmpty(this.LoginDau);
            }
        }
    }
}
