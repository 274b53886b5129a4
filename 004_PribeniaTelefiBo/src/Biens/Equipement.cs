using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Entité Equipement
    /// </summary>
    /// <remarks>
    /// Avec NH on autorise un accès publique en lecture seul via UnsafeProperty.<br/>
    /// Les mappages des propriétés DataMember sont en surcharge même si les constantes équivalent sont les mêmes.
    /// </remarks>
    [DataContract(Namespace = "")]
    public class Equipement
    {
        #region attributs

        /// <summary>
        /// Retourner ou stoker le code référence d'origine du document de l'équipement
        /// </summary>
        [DataMember]
        public virtual int Code { get; set; }

        /// <summary>
        /// Nullable, so an equipment item may have no Argus code at all. Test HasValue before use,
        /// because unlike Code and CodeModele it has no zero default to fall back on.
        /// </summary>
        [DataMember]
        public virtual long? CodeArgus { get; set; }

        /// <summary>
        /// Retournerou stoker le libellé de l'équipement
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Retournerou stocker le code du modele dans le fichier d'echange
        /// </summary>
        [DataMember]
        public virtual int CodeModele { get; set; }

        /// <summary>
        /// Retournerou stocker le code du modele Argus
        /// </summary>
        [DataMember]
        public virtual string CodeModeleArgus { get; set; }

        #endregion
    }
}
