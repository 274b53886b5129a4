/*
 * Describes a business category scoped by société de gestion, marché and usage of the good, with
 * an age range and the financing product it maps to.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using Pribenia.Telefi.Bo.Tarification;
    using System.Runtime.Serialization;

    public class CategorieAffaire
    {
        [DataMember]
        public virtual int Identifiant { get; set; }

        [DataMember]
        public virtual string Categorie { get; set; }

        [DataMember]
        public virtual string LibelleCategorie { get; set; }

        [DataMember]
        public virtual string CodeSocieteGestion { get; set; }

        [DataMember]
        public virtual string CodeMarche { get; set; }

        [DataMember]
        public virtual string CodeUsageBien { get; set; }

        /// <summary>
        /// Both age bounds are nullable, and nothing here checks that AgeMini is at most AgeMaxi.
        /// </summary>
        [DataMember]
        public virtual int? AgeMini { get; set; }

        [DataMember]
        public virtual int? AgeMaxi { get; set; }

        [DataMember]
        public virtual Pribenia.Telefi.Bo.Tarification.ProduitFinancement ProduitFinancement { get; set; }
    }
}
