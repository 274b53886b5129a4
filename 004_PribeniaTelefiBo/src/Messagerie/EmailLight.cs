using System.Runtime.Serialization;
using Pribenia.Tortetec.AnnuaireSG;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// Classe représentant un email simplifié sans ses relations avec d'autres objets..
    /// </summary>
    [DataContract]
    public class EmailLight : EmailBase
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Email without its relations to other objects; all state comes from EmailBase.
        /// </summary>
        public EmailLight()
            : base()
        {
        }
        #endregion
    }
}
