/*
 * Holds a policy identified by IdPolitiquePrestation, with validity, production and audit fields
 * plus eleven related collections. Each collection is an IList property paired with a List-typed
 * _NotUse_ twin that carries the data member name. The serializer reads and writes through the
 * twin while code works with the IList. EqualsExceptDatesCloture compares two instances on their
 * identifying and state fields, on the ids inside Marche and TypePolitiquePrix, and on collection
 * sizes only. ToString gives a short Id and Libelle text.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
	[DebuggerDisplay("PolitiquePrestation[IdPolitiquePrestation='{IdPolitiquePrestation}' / Libelle='{Libelle}'")]
	[DataContract(Namespace = "")]
	public class PolitiquePrestation
	{
        [DataMember]
        public virtual string IdPolitiquePrestation { get; set; }

        /// <summary>
        /// ListMarque is not serialized directly, and the twin below maps it to the ListMarque data
        /// member.
        /// </summary>
        public virtual IList<Marque> ListMarque { get; set; }

        /// <summary>
        /// The getter calls ConvertToList because the data member is typed List, and the setter
        /// assigns the received List back to the IList property. Every collection below repeats
        /// this pairing under its own name.
        /// </summary>
        [DataMember(Name = "ListMarque")]
        public virtual List<Marque> _NotUse_ListMarque
        {
            get { return ListMarque.ConvertToList(); }
            set { ListMarque = value; }
        }

        public virtual IList<Groupe> ListGroupe { get; set; }

        [DataMember(Name = "ListGroupe")]
        public virtual List<Groupe> _NotUse_ListGroupe
        {
            get { return ListGroupe.ConvertToList(); }
            set { ListGroupe = value; }
        }

        public virtual IList<PolitiquePrixPrestationModele> ListModele { get; set; }

        [DataMember(Name = "ListModele")]
        public virtual List<PolitiquePrixPrestationModele> _NotUse_ListModele
        {
            get { return ListModele.ConvertToList(); }
            set { ListModele = value; }
        }

        public virtual IList<Nature> ListNature { get; set; }

        [DataMember(Name = "ListNature")]
        public virtual List<Nature> _NotUse_ListNature
        {
            get { return ListNature.ConvertToList(); }
            set { ListNature = value; }
        }

        public virtual IList<PolitiquePrixPrestationGamme> ListGamme { get; set; }

        [DataMember(Name = "ListGamme")]
        public virtual List<PolitiquePrixPrestationGamme> _NotUse_ListGamme
        {
            get { return ListGamme.ConvertToList(); }
            set { ListGamme = value; }
        }

        public virtual IList<SocieteGestion> ListSocieteGestion { get; set; }

        [DataMember(Name = "ListSocieteGestion")]
        public virtual List<SocieteGestion> _NotUse_ListSocieteGestion
        {
            get { return ListSocieteGestion.ConvertToList(); }
            set { ListSocieteGestion = value; }
        }

        public virtual IList<Reseau> ListReseau { get; set; }

        [DataMember(Name = "ListReseau")]
        public virtual List<Reseau> _NotUse_ListReseau
        {
            get { return ListReseau.ConvertToList(); }
            set { ListReseau = value; }
        }

        public virtual IList<Regroupement> ListRegroupement { get; set; }

        [DataMember(Name = "ListRegroupement")]
        public virtual List<Regroupement> _NotUse_ListRegroupement
        {
            get { return ListRegroupement.ConvertToList(); }
            set { ListRegroupement = value; }
        }

        public virtual IList<AffectationConcession> ListConcession { get; set; }

        [DataMember(Name = "ListConcession")]
        public virtual List<AffectationConcession> _NotUse_ListConcession
        {
            get { return ListConcession.ConvertToList(); }
            set { ListConcession = value; }
        }

        /// <summary>
        /// The element type here is PrestationCommercialeFromPolitiquePrestation, not the
        /// PrestationCommerciale used by packs.
        /// </summary>
        public virtual IList<PrestationCommercialeFromPolitiquePrestation> ListPrestationCommerciale { get; set; }

        [DataMember(Name = "ListPrestationCommerciale")]
        public virtual List<PrestationCommercialeFromPolitiquePrestation> _NotUse_ListPrestationCommerciale
        {
            get { return ListPrestationCommerciale.ConvertToList(); }
            set { ListPrestationCommerciale = value; }
        }

        public virtual IList<Origine> ListOrigine { get; set; }

        [DataMember(Name = "ListOrigine")]
        public virtual List<Origine> _NotUse_ListOrigine
        {
            get { return ListOrigine.ConvertToList(); }
            set { ListOrigine = value; }
        }

        /// <summary>
        /// Marche and TypePolitiquePrix serialize as whole objects, but EqualsExceptDatesCloture
        /// compares only their CodeMarche and IdTypePolitiquePrix.
        /// </summary>
        [DataMember]
        public virtual Marche Marche { get; set; }

        [DataMember]
        public virtual string Commentaire { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// Unlike DateCreation, this date is nullable, so it may be left empty. It is not compared
        /// by EqualsExceptDatesCloture.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// DateFinValidite and DateFinCommercialisation may be null and are both skipped by
        /// EqualsExceptDatesCloture, while DateDebutValidite is compared.
        /// </summary>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// AMettreEnProduction and EnProduction are separate flags, and each is compared in
        /// EqualsExceptDatesCloture. Their login fields are not compared.
        /// </summary>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        [DataMember]
        public virtual string LoginAMettreEnProduction { get; set; }

        [DataMember]
        public virtual bool EnProduction { get; set; }

        [DataMember]
        public virtual DateTime? DateFinCommercialisation { get; set; }

        [DataMember]
        public virtual string LoginFinCommercialisation { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }       

        [DataMember]
        public virtual TypePolitiquePrix TypePolitiquePrix { get; set; }

        /// <summary>
        /// With IdPolitiquePrestation "P1" and Libelle "Base", this returns "Id:P1 Libelle:Base",
        /// and null values format as empty text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id:{0} Libelle:{1}", IdPolitiquePrestation, Libelle);
        }

        /// <summary>
        /// This is not an override of Equals, so hash-based collections keep reference equality and
        /// callers must invoke it explicitly. Fields it ignores are DateModification,
        /// DateFinValidite, DateFinCommercialisation and every login field, LoginCreation included.
        /// </summary>
        public bool EqualsExceptDatesCloture(object obj)
        {
            // The same instance returns true before any field is read, so self-comparison succeeds
            // even if Marche or a list is null.
            if (ReferenceEquals(this, obj))
                return true;

            // The as cast yields null for a null argument or for any other type, and the next
            // check rejects both cases.
            var other = obj as PolitiquePrestation;

            if (other == null)
            {
                return false;
            }

            // The static object.Equals returns true when both values are null, compares strings
            // ordinally and case-sensitively, and compares DateTime values by ticks.
            if (!Equals(AMettreEnProduction, other.AMettreEnProduction))
            {
                return false;
            }

            if (!Equals(Commentaire, other.Commentaire))
            {
                return false;
            }

            if (!Equals(DateCreation, other.DateCreation))
            {
                return false;
            }

            if (!Equals(DateDebutValidite, other.DateDebutValidite))
            {
                return false;
            }

            if (!Equals(EnProduction, other.EnProduction))
            {
                return false;
            }

            if (!Equals(IdPolitiquePrestation, other.IdPolitiquePrestation))
            {
                return false;
            }

            if (!Equals(Libelle, other.Libelle))
            {
                return false;
            }

            // Marche and TypePolitiquePrix must be non-null on both sides, because their members
            // are read without a null check.
            if (!Equals(Marche.CodeMarche, other.Marche.CodeMarche))
            {
                return false;
            }

            if (!Equals(TypePolitiquePrix.IdTypePolitiquePrix, other.TypePolitiquePrix.IdTypePolitiquePrix))
            {
                return false;
            }

            // From here on only sizes are compared, and every list must be non-null on both sides.
            // For example, ListGamme with 2 items against 3 returns false, but two lists of 2
            // different items pass.
            if (!Equals(ListConcession.Count, other.ListConcession.Count))
            {
                return false;
            }

            if (!Equals(ListGamme.Count, other.ListGamme.Count))
            {
                return false;
            }

            if (!Equals(ListGroupe.Count, other.ListGroupe.Count))
            {
                return false;
            }

            if (!Equals(ListMarque.Count, other.ListMarque.Count))
            {
                return false;
            }

            if (!Equals(ListModele.Count, other.ListModele.Count))
            {
                return false;
            }

            if (!Equals(ListNature.Count, other.ListNature.Count))
            {
                return false;
            }

            if (!Equals(ListPrestationCommerciale.Count, other.ListPrestationCommerciale.Count))
            {
                return false;
            }

            if (!Equals(ListSocieteGestion.Count, other.ListSocieteGestion.Count))
            {
                return false;
            }

            if (!Equals(ListReseau.Count, other.ListReseau.Count))
            {
                return false;
            }

            if (!Equals(ListRegroupement.Count, other.ListRegroupement.Count))
            {
                return false;
            }

            if (!Equals(ListOrigine.Count, other.ListOrigine.Count))
            {
                return false;
            }

            // This is reached only when every scalar field, both ids and all eleven counts match.
            return true;
        }
    }
}
