using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DataContract]
    public class ResultatControleContrat
    {
        /// <summary>
        /// Values travel by their EnumMember name, so renaming OK, KO or VALIDATION breaks existing
        /// clients.
        /// </summary>
        [DataContract]
        public enum StatutControle
        {
            [EnumMember]
            OK = 0,

            [EnumMember]
            KO = 1,

            [EnumMember]
            VALIDATION = 2,

            // Noms employés par les modules clients : un contrôle complet est OK, un dossier
            // incomplet que l'agent peut valider attend la VALIDATION, sinon il est KO.
            CONTROLE_OK = OK,
            Complet = OK,
            IncompletOuInvalideAgent = VALIDATION,
            IncompletOuInvalideBO = KO,
        }

        [DataMember]
        public List<string> DocumentsManquants { get; set; }

        [DataMember]
        public List<EtatPieceContractuelle> EtatPiecesContractuelles { get; set; }

        [DataMember]
        public byte[] FicheTracabilite { get; set; }

        [DataMember]
        public StatutFicheTraca PresenceFicheTracabilite { get; set; }

        /// <summary>
        /// OK is 0, so a result whose Statut was never set reads as OK.
        /// </summary>
        [DataMember]
        public StatutControle Statut { get; set; }
    }
}
