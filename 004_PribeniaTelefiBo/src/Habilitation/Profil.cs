/*
 * Serializable profile entity carrying identifiers, labels, audit fields and the validity dates it
 * overrides from ValidationDateObject. The CodeExterne setter converts the code to upper case. The
 * rights list is serialized under the name ListDroits through a List-typed wrapper property.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Object Profil.
    /// </summary>
    [DataContract(Namespace = "")]
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public class Profil : ValidationDateObject
    {
        /// <summary>
        /// Backing field of CodeExterne. Only the setter writes it, so it holds an upper-case
        /// string or null.
        /// </summary>
        private string codExterne;

        public Profil()
        { }

        /// <summary>
        /// Sets only IdProfil. Every other member keeps its default, including a null ListDroits.
        /// </summary>
        public Profil(int tIdProfil)
        {
            IdProfil = tIdProfil;
        }

        public Profil(int idProfil
            , string codeExterne
            , string libelle
            , int? delaiValidite
            , string commentaire
            , DateTime dateCreation
            , DateTime? dateModification
            , string loginCreation
            , string loginModification
            , DateTime dateDebutValidite
            , DateTime? dateFinValidite
            , string loginDebutValidite
            , string loginFinValidite
            , int? niveauConfiance)
        {
            IdProfil = idProfil;
            // codeExterne must not be null here, because ToUpperInvariant is called on it
            // directly. The setter then upper-cases the already upper-case value again.
            CodeExterne = codeExterne.ToUpperInvariant();
            Libelle = libelle;
            DelaiValidite = delaiValidite;
            Commentaire = commentaire;
            DateCreation = dateCreation;
            DateModification = dateModification;
            LoginCreation = loginCreation;
            LoginModification = loginModification;
            DateDebutValidite = dateDebutValidite;
            DateFinValidite = dateFinValidite;
            LoginDebutValidite = loginDebutValidite;
            LoginFinValidite = loginFinValidite;
            NiveauConfiance = niveauConfiance;
        }

        /// <summary>
        /// ListDroits has no DataMember, so the rights reach the serialized form only through this
        /// member. The getter passes ListDroits through ConvertToList, and the setter stores the
        /// received list as ListDroits.
        /// </summary>
        [DataMember(Name = "ListDroits")]
        public virtual List<DroitProfil> _NotUse_ListDroits { get { return ListDroits.ConvertToList(); } set { ListDroits = value; } }

        #region Propriétés
        public virtual IList<DroitProfil> ListDroits { get; set; }

        [DataMember]
        public virtual int IdProfil { get; set; }

        [DataMember, Obsolete]
        public virtual string CodeCategorieBonification { get; set; }

        [DataMember]
        public virtual string CodeExterne
        {
            get { return codExterne; }
            // Upper-cases with the invariant culture, so "ab1" is stored as "AB1", and null stays
            // null.
            set { codExterne = value != null ? value.ToUpperInvariant() : value; }
        }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual int? DelaiValidite { get; set; }

        [DataMember]
        public virtual string Commentaire { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Overrides of ValidationDateObject members, each marked DataMember so that the four
        /// validity values are serialized with the profile.
        /// </summary>
        [DataMember]
        public override DateTime DateDebutValidite { get; set; }

        [DataMember]
        public override DateTime? DateFinValidite { get; set; }

        [DataMember]
        public override string LoginDebutValidite { get; set; }

        [DataMember]
        public override string LoginFinValidite { get; set; }

        [DataMember]
        public virtual int? NiveauConfiance { get; set; }

        /// <summary>
        /// Rempli uniquement dans les méthode de récupération de liste de profils pour les utilisateurs
        /// </summary>
        [DataMember]
        public virtual int? ComptesActifs { get; set; }
        #endregion
    }
}
