using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Valeur de référentiel : un code et son libellé. Classe de base des objets de référentiel
    /// (marques, gammes, civilités, professions...).
    /// </summary>
    [DataContract(Namespace = "")]
    public class CodeLibelle
    {
        public CodeLibelle()
        {
        }

        public CodeLibelle(string code, string libelle)
        {
            Code = code;
            Libelle = libelle;
        }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
