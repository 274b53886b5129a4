using Pribenia.Telefi.Bo.SignatureElectronique.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Wire form of a signature. The empty namespace keeps element names free of a contract
    /// namespace.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Signature : ISignature
    {
        /// <summary>
        /// Links the signature to its pricing; the same key is used in the history record.
        /// </summary>
        [DataMember]
        public virtual long IdTarification { get; set; }

        /// <summary>
        /// An object containing all transaction informations
        /// </summary>
        [DataMember]
        public virtual TransactionDictao TransactionDictao { get; set; }

        /// <summary>
        /// Carries the portal access data for the document channel alongside the transaction.
        /// </summary>
        [DataMember]
        public virtual DocumentChannelPortalAccess DocumentChannelPortalAccess { get; set; }

        /// <summary>
        /// Un objet de type EditionOptions qui sont des options pouvant être envoyées lors de l'envoi de documents a l'edition.
        /// </summary>
        [DataMember]
        public virtual EditionOffreElectroniqueOptions EditionOffreElectroniqueOptions { get; set; }

        /// <summary>
        /// Statut valable uniquement pour les signature electronique
        /// </summary>
        [DataMember]
        public virtual StatutsSignatureElectronique Statut { get; set; }

        /// <summary>
        /// Indique la version de la signature electronique
        /// </summary>
        [DataMember]
        public virtual int Version { get; set; }

        /// <summary>
        /// Liste des documents a signer
        /// </summary>
        [DataMember]
        public IEnumerable<Document> Documents { get; set; }

        /// <summary>
        /// Debut de la signature electronique pour les stat
        /// </summary>
        [DataMember]
        public virtual DateTime DateDebut { get; set; }

        /// <summary>
        /// Fin de la signature electronique pour les stat
        /// </summary>
        [DataMember]
        public virtual DateTime DateFin { get; set; }
    }
}
