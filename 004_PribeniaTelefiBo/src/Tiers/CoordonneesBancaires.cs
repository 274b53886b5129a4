using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tiers
{
    /// <summary>
    /// French bank details (RIB and IBAN/BIC) of a tiers.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class CoordonneesBancaires
    {
        /// <summary>
        /// Database identifier of the RIB; Mandat.IdRib refers to it.
        /// </summary>
        [DataMember]
        public virtual int IdRib { get; set; }

        /// <summary>
        /// Code IBAN du rib du client
        /// </summary>
        [DataMember]
        public virtual string Iban { get; set; }

        /// <summary>
        /// Code BIC du rib du client
        /// </summary>
        [DataMember]
        public virtual string Bic { get; set; }

        /// <summary>
        /// le ou les titulaires propriétaires du compte bancaire. Séparé par "\n"
        /// </summary>
        [DataMember]
        public virtual string Titulaire { get; set; }

        ///<summary>
        ///CodeBanque, pour ZephyTeC, ce champ est décodé à partir du champ TITULAIRE
        /// </summary>
        [DataMember]
        public virtual string CodeBanque { get; set; }

        ///<summary>
        ///CodeGuichet, pour ZephyTeC, ce champ est décodé à partir du champ TITULAIRE
        /// </summary>
        [DataMember]
        public virtual string CodeGuichet { get; set; }
        
        ///<summary>
        ///NumCompte, pour ZephyTeC, ce champ est décodé à partir du champ TITULAIRE
        /// </summary>
        [DataMember]
        public virtual string NumCompte { get; set; }
        
        ///<summary>
        ///cleRib, pour ZephyTeC, ce champ est décodé à partir du champ TITULAIRE
        /// </summary>
        [DataMember]
        public virtual string CleRIB { get; set; }

        /// <summary>
        /// Date since which the customer has banked with this bank; null when unknown.
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> BanqueDepuis { get; set; }


        /// <summary>
        /// Navigation back to the owning tiers; it has no DataMember, so it is never serialized.
        /// </summary>
        public virtual TiersBase Tiers { get; set; }

        [DataMember]
        public virtual string CodeLoginModification { get; set; }

        /// <summary>
        /// Prints the four RIB parts separated by spaces; null parts come out empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3}", this.CodeBanque, this.CodeGuichet, this.NumCompte, this.CleRIB);
        }


        private readonly char[] Corresp = "12345678912345678923456789".ToCharArray();
        private readonly char[] Lettres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

        /// <summary>
        /// Checks the French RIB key; it does not look at Iban or Bic.
        /// </summary>
        public bool EstValide()
        {
            if (String.IsNullOrEmpty(this.CodeBanque)) { return false; }
            if (String.IsNullOrEmpty(this.CodeGuichet)) { return false; }
            // The account number must be exactly 11 characters, because it is split 6 + 5 below.
            if (String.IsNullOrEmpty(this.NumCompte) || this.NumCompte.Length != 11) { return false; }

            // The key must be exactly two characters, for example "07".
            if (String.IsNullOrEmpty(this.CleRIB) || this.CleRIB.Length != 2) { return false; }

            // Letters are upper-cased first so the replacement table also covers lower-case input.
            string newCompte = this.NumCompte.ToUpper();

            for (int i = 0; i < Lettres.Length; i++)
            {
                newCompte = newCompte.Replace(Lettres[i], Corresp[i]);
            }

            // Split into 6 and 5 digits so each part fits an int and the weighted sum cannot
            // overflow. For example, 999999 * 76 is about 76 million.
            int debutCompte, finCompte;
            if (!int.TryParse(newCompte.Substring(0, 6), out debutCompte) ||
                !int.TryParse(newCompte.Substring(6, 5), out finCompte))
            {
                return false;
            }

            int codeBanque, codeGuichet, cleRib;
            if (!int.TryParse(CodeBanque, out codeBanque) ||
                !int.TryParse(CodeGuichet, out codeGuichet) ||
                !int.TryParse(CleRIB, out cleRib))
            {
                return false;
            }

            // Standard RIB key: 97 - ((89*bank + 15*branch + 76*first6 + 3*last5) mod 97). It
            // yields 1 to 97, so a key of "00" always fails.
            if ((97 - ((89 * (codeBanque) + 15 * (codeGuichet) + 76 * (debutCompte) + 3 * (finCompte)) % 97)) != cleRib)
            {
                return false;
            }

            return true;
        }
    }
}
