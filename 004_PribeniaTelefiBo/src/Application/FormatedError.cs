/*
 * Plain error holder with a type, a code and a label, and no serialization attributes.
 */
using System;

namespace Pribenia.Telefi.Bo.Application
{
    public class FormatedError
    {
        public int CodeTypeErreur { get; set; }
        public String Libelle { get; set; }
        public String CodeErreur { get; set; }

        public FormatedError()
        {            
        }

        /// <summary>
        /// Arguments come in the order type, code, label, unlike Erreur's two-argument constructor,
        /// which takes type and then label.
        /// </summary>
        public FormatedError(int codeTypeErreur, String codeErreur, String libelle)
        {
            this.CodeTypeErreur = codeTypeErreur;
            this.Libelle = libelle;
            this.CodeErreur = codeErreur;
        }
    }
}
