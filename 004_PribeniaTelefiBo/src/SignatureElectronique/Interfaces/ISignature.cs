using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.SignatureElectronique.Interfaces
{
    /// <summary>
    /// Interface de la signature.
    /// ATTENTION : Cette interface ne peut hériter de "IBo" sinon, le comportement d'échanges SOAP
    /// avec le service PIPELINE est affecté
    /// </summary>
    public interface ISignature
    {
        /// <summary>
        /// Id Tarification du commercial
        /// </summary>
        long IdTarification { get; set; }

        /// <summary>
        /// Transaction originale de la signature.
        /// </summary>
        TransactionDictao TransactionDictao { get; set; }

        /// <summary>
        /// Options d'edition de l'offre
        ///  - Principal: Document principal
        /// </summary>
        EditionOffreElectroniqueOptions EditionOffreElectroniqueOptions { get; set; }

        /// <summary>
        /// Options de gestion des liens et du portail client
        /// </summary>
        DocumentChannelPortalAccess DocumentChannelPortalAccess { get; set; }

        /// <summary>
        /// Version sur laquelle pointe la signature actuellement sélectionnée côté TeleFi.
        /// </summary>
        int Version { get; set; }

        /// <summary>
        /// Statut de la signature.
        /// </summary>
        StatutsSignatureElectronique Statut { get; set; }

        /// <summary>
        /// Date de début
        /// </summary>
        DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        DateTime DateFin { get; set; }

        /// <summary>
        /// Documents passés au service de signature électronique
        /// </summary>
        IEnumerable<Document> Documents { get; set; }
    }
}
