using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO de Nature
    /// Attention, il y a une génération de WSDL via WCFProxyGenerator + GenProxy.bat à jouer si besoin
    /// </summary>
    [DataContract(Namespace = "")]
    public class Nature
    {
        /// <summary>
        /// CodeMarche and CodeLangue are left null by this constructor.
        /// </summary>
        public Nature(string code, string libelle, bool flgVehiculeMotorise)
        {
            Code = code;
            Libelle = libelle;
            FlgVehiculeMotorise = flgVehiculeMotorise;
        }

        public Nature()
        {
        }

        /// <summary>
        /// Code de la nature
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Nom de la nature
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Code de la nature spécifique marché
        /// </summary>
        /// <remarks>Si vide, on utilise Code</remarks>
        [DataMember]
        public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Code d'une langue
        /// </summary>
        /// <remarks>Pour l'instant, on gère que la langue française</remarks>
        [DataMember]
        public virtual string CodeLangue { get; set; }

        /// <summary>
        /// Code catégorie
        /// </summary>
        /// <remarks>Pour l'instant non utilisé.</remarks>
        public string CodeCategorie
        {
            // Replaces the last character of Code with "0", e.g. "A202" gives "A200"; a null or
            // empty Code is returned unchanged.
            get
            {
                if (!string.IsNullOrEmpty(Code))
                {
                    return Code.Remove(Code.Length - 1) + "0"; //A9x0
                }
                return Code;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not it's vehicule motorise
        /// </summary>
        /// <remarks> A valoriser lors de l'alimentaiton de vente bien</remarks>
        [DataMember]
        public virtual bool FlgVehiculeMotorise { get; set; }

        /// <summary>
        /// Excluded from the contract; derived from Code on each read.
        /// </summary>
        [IgnoreDataMember]
        public bool IsTypeVul
        {
            // Exact, case-sensitive match on this single code.
            get { return Code == "A202"; }
        }

        #region "Méthodes Public"

        /// <summary>
        /// Compares values, not references; CodeMarche is left out of the comparison.
        /// </summary>
        public bool PropertiesEquals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            // Direct cast, so passing a non-Nature object throws InvalidCastException instead of
            // returning false.
            var item = (Nature)obj;

            // CodeCategorie follows from Code, so comparing it adds nothing once Code matches.
            if (Code == item.Code && Libelle == item.Libelle && CodeCategorie == item.CodeCategorie &&
                CodeLangue == item.CodeLangue && FlgVehiculeMotorise == item.FlgVehiculeMotorise)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
