using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Objet envoyé dans le body Json lors du PING Dictao pour mettre à jour les valeurs des champs du support durable.
    /// </summary>
    [DataContract]
    public class ReponsesSupportDurable
    {
        /// <summary>
        /// Booléen indiquant si la personne physique possède un lien capitalistique avec un établissement financier ou pas.
        /// </summary>
        /// <remarks>
        /// Cet objet est nullable pour pouvoir gérer les clients ne possédant pas de coemprunteur.
        /// </remarks>
        [DataMember]
        public virtual bool? LiensCapitalistiquesAvecEtablissementFinancier { get; set; }

        /// <summary>
        /// Libellé de l'établissement avec lequel on souhaite le lien capitalistique.
        /// </summary>
        [DataMember]
        public virtual string NomEtablissementFinancierAvecLienCapitalistique { get; set; }

        /// <summary>
        /// Booléen indiquant si le CA d'une personne représente plus de 50% du CA d'un établissement financier ou pas.
        /// </summary>
        /// <remarks>
        /// Cet objet est nullable pour pouvoir gérer les clients ne possédant pas de coemprunteur.
        /// </remarks>
        [DataMember]
        public virtual bool? ChiffreAffaireAvecEtablissementFinancier { get; set; }

        /// <summary>
        /// Libellé de l'établissement avec lequel on souhaite le chiffre d'affaire.
        /// </summary>
        [DataMember]
        public virtual string NomEtablissementFinancierAvecChiffreAffaire { get; set; }
    }
}
