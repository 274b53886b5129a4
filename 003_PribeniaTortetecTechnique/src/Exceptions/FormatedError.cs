/*
 * Plain holder for an error's type code, code and label, returned by ExceptionFormatter. Marked
 * obsolete with the error flag, so using it does not compile.
 */
using System;

namespace Pribenia.Tortetec.Technique.Exceptions
{
    [Obsolete("This method has been replaced by Pribenia.Fwfc.Referentiel.Erreur", true)]
    public class FormatedError
    {
        private int _codeTypeErreur;
        private string _libelle;
        private string _codeErreur;

        #region Properties

        public int CodeTypeErreur
        {
            get
            {
                return _codeTypeErreur;
            }
            set
            {
                _codeTypeErreur = value;
            }
        }

        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        #endregion
        #region Constructeurs

        /// <summary>
        /// Leaves the type code at 0 and both strings null.
        /// </summary>
        public FormatedError()
        {
        }

        public FormatedError(int codeTypeErreur, string codeErreur, string libelle)
        {
            this._codeTypeErreur = codeTypeErreur;
            this._libelle = libelle;
            this._codeErreur = codeErreur;
        }
        #endregion

        public string CodeErreur
        {
            get
            {
                return _codeErreur;
            }
            set
            {
                _codeErreur = value;
            }
        }

    }
}
