/*
 * Holds one usury-rate parameter for data-contract serialization, with equality based only on its
 * code and reference date.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    [DataContract(Namespace = "")]
    public class ParametreTauxUsure
    {


        #region Constructors
        /// <summary>
        /// Class constructor
        /// </summary>
        public ParametreTauxUsure()
        {

        }



        #endregion

        #region Public properties

        [DataMember()]
        public virtual string CodeTauxUsure
        {
            get;set;
        }
        [DataMember()]
        public virtual string Libelle
        {
            get;set;
        }
        [DataMember()]
        public virtual decimal Valeur
        {
            get;set;
        }
        [DataMember()]
        public virtual DateTime DateReference
        {
            get;set;
        }
        [DataMember()]
        public virtual bool Actif
        {
            get;set;
        }



        #endregion
        #region basic methods redefinition

        /// <summary>
        /// Two instances are equal only when they have the identical runtime type and matching
        /// CodeTauxUsure and DateReference. Libelle, Valeur and Actif are ignored, so the same rate
        /// with different values compares equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != this.GetType())
                return false;
            ParametreTauxUsure other = obj as ParametreTauxUsure;
            if (this.CodeTauxUsure == other.CodeTauxUsure
                && this.DateReference == other.DateReference)
                return true;
            else
                return false;      
            
        }

        public override int GetHashCode()
        {
            // Hashes those same two fields joined by a bar, so instances equal under Equals hash
            // alike; a null code concatenates as an empty string.
            return (this.CodeTauxUsure+"|"
                +this.DateReference.ToString()).GetHashCode();
        }

        #endregion

    }
}
