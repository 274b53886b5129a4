using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Sous famille DICP.
    /// </summary>

    [DataContract(Namespace = "", IsReference = true)]
    public class SousFamilleDICP
    {
        #region PROPRIETE

        /// <summary>
        /// Code de la sous famille DICP.
        /// </summary>
        [DataMember]
        public virtual string CodeSousFamille { get; set; }

        /// <summary>
        /// Libelle de la sous famille DICP.
        /// </summary>
        public virtual string LibelleSousFamille { get; set; }

        /// <summary>
        /// Code du statut de la sous famille DICP.
        /// </summary>
        public virtual string CodeStatut { get; set; }

        /// <summary>
        /// Libelle detaille de la sous famille DICP.
        /// </summary>
        public virtual string LibelleDetaille { get; set; }

        /// <summary>
        /// Famille DICP.
        /// </summary>
        public virtual FamilleDICP FamilleDICP { get; set; }

        /// <summary>
        /// Libelle commercial de la sous famille DICP.
        /// </summary>
        public virtual string LibelleCommercial { get; set; }

        /// <summary>
        /// Commentaire commercial de la sous famille DICP.
        /// </summary>
        public virtual string CommentaireCommercial { get; set; }
        #endregion
    }
}
