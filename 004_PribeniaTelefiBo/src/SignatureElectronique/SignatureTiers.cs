using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Un object SignatureTiers contient les informations relative a la seule personne qui pourra utiliser la signature
    /// électronique.
    /// Dans le cas d'un co-contractant, le contractant ne possede plus la main en ce qui concerne la signature electronique,
    /// cette personne devra donc recevoir un email et un SMS avec ses informations personnelles pour que elle puisse faire la signature
    /// </summary>
    [DataContract]
    public class SignatureTiers
    {
        /// <summary>
        /// Dénomination du client entreprise ou nom prénom du client particulier
        /// </summary>
        [DataMember]
        public virtual string Denomination { get; set; }

        /// <summary>
        /// Adresse email du client(contractant sauf si destinataire = CO contractant possible).
        /// </summary>
        [DataMember]
        public virtual string AdresseEmail { get; set; }

        /// <summary>
        /// Numero de telephone du client
        /// </summary>
        [DataMember]
        public virtual string NumTelephonePortable { get; set; }
    }

}
