/*
 * Carries a business-rule message as a WCF data contract: a code, a numeric error code, a label, a
 * message, an info value and a list of values. All six properties are plain get/set wrappers over
 * private fields, and all of them are serialized as data members. Each constructor fills a
 * different subset of fields; anything not passed keeps its default, which is null, or 0 for
 * CodeErreur.
 */
using System.Runtime.Serialization;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    /// <summary>
    /// The contract namespace is part of the serialized form, so the peer on the other side must
    /// use the same namespace for the type to match.
    /// </summary>
    [DataContract(Namespace="PRIBENIA.Model.OPV")]
    public class RegleGestionMetier
    {   
        #region attributes

        private string code;
        private int codeErreur;
        private string libelle;        
        /// <summary>
        /// Exposed as ListeValeur; since no DataMember name is given, the serialized member names
        /// are the property names, not these field names.
        /// </summary>
        private string[] listValeur;
        private string infoValue;
        private string _message;

        #endregion

        #region properties

        [DataMember]
        public string InfoValue
        {
            get { return infoValue; }
            set { infoValue = value; }
        }

        [DataMember]
        public int CodeErreur
        {
            get { return codeErreur; }
            set { codeErreur = value; }
        }

        [DataMember]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        
        [DataMember]
        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        [DataMember]
        public string[] ListeValeur
        {
            get { return listValeur; }
            set { listValeur = value; }
        }

        #endregion


        #region constructor
        public RegleGestionMetier()
        { }

        public RegleGestionMetier(string code)
        {
            this.code = code;
        }

        public RegleGestionMetier(string code, string libelle)
        {
            this.code = code;
            this.libelle = libelle;
        }

        /// <summary>
        /// The array is stored by reference, so later changes the caller makes to it show through
        /// ListeValeur.
        /// </summary>
        public RegleGestionMetier(string code, string[] listValeur)
        {
            this.code = code;
            this.listValeur = listValeur;
        }

        public RegleGestionMetier(string code, string[] listValeur, string infoValue)
        {
            this.code = code;
            this.listValeur = listValeur;
            this.InfoValue = infoValue;
        }

        public RegleGestionMetier(string code, string libelle, string[] listValeur)
        {
            this.code = code;
            this.libelle = libelle;
            this.listValeur = listValeur;
        }

        /// <summary>
        /// This is the only constructor that sets CodeErreur and Message; the others leave them at
        /// 0 and null.
        /// </summary>
        public RegleGestionMetier(string code, int codeErreur, string message, string infoValue)
        {
            this.Code = code;
            this.CodeErreur = codeErreur;
            this.Message = message;
            this.InfoValue = infoValue;
        }

        #endregion
    }
}
