using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Localisation
{
    /// <summary>
    /// Classe représentant une donnée de référence : pays.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Pays
    {

        #region PROPRIETes
        /// <summary>
        /// Obtient ou défini le code insee
        /// </summary>
        [DataMember]
        public virtual string CodeInsee { get; set; }

        /// <summary>
        /// Obtient ou défini le code court
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Obtient ou défini le libellé du pays
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        #endregion
    }
}
