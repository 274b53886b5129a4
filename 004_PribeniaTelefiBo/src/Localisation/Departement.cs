using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Localisation
{
    /// <summary>
    /// Classe représentant une donnée de référence : code postal.
    /// </summary>
    [DataContract(Namespace = "")]
    [KnownType(typeof(Pribenia.Telefi.Bo.Decision.DepartementFraude))]
    public class Departement
    {

        #region PROPRIETes
        /// <summary>
        /// Obtient ou défini le code postal
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou défini le libellé du code postal
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des departements
        /// </summary>
        [DataMember]
        public IList<Decision.DepartementFraude> ListDepartementsAutorises { get; set; }
        #endregion

        public string LibelleComplet
        {
            get
            {
                // Example: Code "75" and Libelle "Paris" give "75 - Paris".
                return String.Format("{0} - {1}",  Code, Libelle);
            }
        }
        /// <summary>
        /// Indique si le code postal est issu de DOM TOM
        /// </summary>
        public bool IsDomTom
        {
            get { return IsCodeDomTom(Code); }
        }

        /// <summary>
        /// Retourne les 2 premier caratères d'un code postal sous forme de chaîne de caractères
        /// </summary>
        public string codeCourt
        {
            get
            {
                // Throws if Code is null or shorter than two characters.
                return Code.Substring(0, 2);
            }
        }

        /// <summary>
        /// Retourne les 3 premier caratères d'un code postal sous forme de chaîne de caractères
        /// </summary>
        public string codeCourtDomTom
        {
            get
            {
                // Overseas codes start with "97"; their three-character prefix, such as "971",
                // tells territories apart.
                if (!IsCodeDomTom(Code))
                    return string.Empty;

                return Code.Substring(0, 3);
            }
        }

        /// <summary>
        /// Teste si le code passé en parametre a les 3 premier caratères identiques
        /// </summary>
        /// <param name="dpt"></param>
        /// <returns></returns>
        public bool IsMemeDomTom(Departement dpt)
        {
            if (this.IsDomTom && dpt.IsDomTom && this.codeCourtDomTom == dpt.codeCourtDomTom)
                return true;

            return false;
        }

        /// <summary>
        /// Teste si le code passé en parametre a les 3 premier caratères identiques
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsMemeDomTom(string code)
        {
            // The length check precedes Substring, but IsCodeDomTom already throws on a null or
            // one-character code.
            return this.IsDomTom && IsCodeDomTom(code) && code.Length >= 3 && this.codeCourtDomTom == code.Substring(0, 3);
        }

        /// <summary>
        /// Teste si entre let code passé en parametre a les 2 premier caratères identiques
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsMemeCode(string code)
        {
            if (this.IsMemeDomTom(code))
                return true;

            // Example: department "75" matches code "75012" on its first two characters.
            return this.codeCourt == code.Substring(0, 2);
        }

        /// <summary>
        /// Test si le code postal passé en paramètre n'est pas autorisé
        /// Permet de retourner true sij le code postal est différent du code postal de l'utilisateur
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool EstCodePostalNonAutorise(string code)
        {
            // An overseas department accepts only codes from the same territory; the authorized
            // list is never consulted for it.
            if (this.IsDomTom && !this.IsMemeDomTom(code))
                return true;

            // Truncating to two characters means an incoming "97xxx" code is compared by "97" only
            // below; codes shorter than two characters throw.
            code = code.Substring(0, 2);
            // A code is refused only when it differs from this department and is absent from
            // ListDepartementsAutorises, which must not be null.
            return !IsMemeCode(code) && this.ListDepartementsAutorises.All(d => d.Code != code);
        }

        /// <summary>
        /// Retourne true si le code est celui du Dom Tom
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private bool IsCodeDomTom(string code)
        {
            return code.Substring(0, 2) == "97";
        }
    }
}
