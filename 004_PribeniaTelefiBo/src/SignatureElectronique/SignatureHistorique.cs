using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.SignatureElectronique.Interfaces;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Stored snapshot of a signature; it carries the same data as Signature plus a table Id and
    /// has no data contract attributes.
    /// </summary>
    public class SignatureHistorique : ISignatureHistorique, ISignature
    {
        public SignatureHistorique()
        {
        }

        /// <summary>
        /// Id Table
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Id de la tarification de la signature
        /// </summary>
        public virtual long IdTarification { get; set; }

        /// <summary>
        /// An object containing all transaction informations
        /// </summary>
        public virtual TransactionDictao TransactionDictao { get; set; }

        /// <summary>
        /// Un objet de type EditionOptions qui sont des options pouvant être envoyées lors de l'envoi de documents a l'edition.
        /// </summary>
        public virtual EditionOffreElectroniqueOptions EditionOffreElectroniqueOptions { get; set; }

        /// <summary>
        /// Not virtual, unlike its neighbours; a proxy that overrides members will not intercept
        /// it.
        /// </summary>
        public virtual DocumentChannelPortalAccess DocumentChannelPortalAccess { get; set; }

        /// <summary>
        /// Indique la version de la signature électronique
        /// </summary>
        public virtual int Version { get; set; }

        /// <summary>
        /// Statut de la signature électronique
        /// </summary>
        public virtual StatutsSignatureElectronique Statut { get; set; }

        /// <summary>
        /// Date de la création de la signature électronique
        /// </summary>
        public virtual DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de terminaison de la signature électronique
        /// </summary>
        public virtual DateTime DateFin { get; set; }

        /// <summary>
        /// List des documents a signer
        /// </summary>
        public IEnumerable<Document> Documents { get; set; }
    }
}
