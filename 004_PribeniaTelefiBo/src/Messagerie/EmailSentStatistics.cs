using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// Classe représentant les statistiques de traitement des émails envoyés.
    /// </summary>
    [DataContract]
    public class EmailSentStatistics
    {
        #region CONSTRUCTEURS
        /// <summary>
        /// Counters start at zero; nothing here keeps Total equal to Envoye plus EnErreur.
        /// </summary>
        public EmailSentStatistics()
        {
            this.Total = 0;
            this.Envoye = 0;
            this.EnErreur = 0;
        }
        #endregion

        #region PROPRIETes
        /// <summary>
        /// Obtient ou défini le nombre d'email en erreur.
        /// </summary>
        [DataMember]
        public int EnErreur { get; set; }

        /// <summary>
        /// Obtient ou défini le nombre d'email envoyé.
        /// </summary>
        [DataMember]
        public int Envoye { get; set; }

        /// <summary>
        /// Obtient ou défini le nombre d'email total.
        /// </summary>
        [DataMember]
        public int Total { get; set; }
        #endregion
    }
}
