namespace Pribenia.Telefi.Bo.Tiers
{
    using System;

    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe Charges.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Charges
    {
        #region Propriétés
        /// <summary>
        /// Gets or sets the code devise.
        /// </summary>
        /// <value>The code devise.</value>
        [DataMember]
        public virtual String CodeDevise { get; set; }

        /// <summary>
        /// Gets or sets the id charge.
        /// </summary>
        /// <value>The id charge.</value>
        [DataMember]
        public virtual Int32 IdCharge { get; set; }

        /// <summary>
        /// Gets or sets the montant charge mensuel.
        /// </summary>
        /// <value>The montant charge mensuel.</value>
        [DataMember]
        public virtual Double MontantChargeMensuel { get; set; }

        /// <summary>
        /// Gets or sets the code type charge.
        /// </summary>
        /// <value>The code type charge.</value>
        [DataMember]
        public virtual String CodeTypeCharge { get; set; }

        /// <summary>
        /// Gets or sets the date saisie.
        /// </summary>
        /// <value>The date saisie.</value>
        [DataMember]
        public virtual DateTime DateSaisie { get; set; }

        /// <summary>
        /// Gets or sets the tiers.
        /// </summary>
        /// <value>The tiers.</value>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }
        #endregion
    }
}
