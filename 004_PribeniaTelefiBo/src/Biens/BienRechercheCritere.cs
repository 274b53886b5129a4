using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Critère passé au Player pour rechercher un bien.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class BienRechercheCritere
    {
        /// <summary>
        /// Retourne ou stocke le code du partenaire.
        /// </summary>
        /// <remarks>Non utilisé depuis la Migration WCF de fev 2011 : le partenaire est repris depuis l'utilisateur (nouvelle méthode permettant d'améliorer l'organisation du code métier).</remarks>
        [DataMember]
        public virtual string CodePartenaire { get; set; }

        /// <summary>
        /// Retourne ou stocke la date de première immatriculation.
        /// </summary>
        /// <remarks>
        /// <para>Pour les biens de type VO, la date l'immatriculation est obligatoire. Pour les autres
        /// biens, la valeur par défaut est la date du jour.</para>
        /// </remarks>
        [DataMember]
        public virtual DateTime? DateImmatriculation { get; set; }

        /// <summary>
        /// Retourne ou stocke l'immatriculation du véhicule d'occasion.
        /// </summary>
        /// <remarks>
        /// <para>Si elle renseignée, seul le code partenaire est utilisé comme critère.</para>
        /// </remarks>
        [DataMember]
        public string Immatriculation { get; set; }

        /// <summary>
        /// Retourne ou stocke le fait que le bien doit contenir des données entityées dans le référentiel GCCF. (Ex : Accessoires, options)
        /// </summary>
        [DataMember]
        public bool ModeDetail { get; set; }

        /// <summary>
        /// Retourne ou stocke la référence du véhicule
        /// </summary>
        [DataMember]
        public virtual string ReferenceVehicule { get; set; }
    }
}
