namespace Pribenia.Telefi.Bo.Tiers
{
    using System;

    using System.Runtime.Serialization;

    /// <summary>
    ///  Représente une classe AdresseEmail.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class AdresseEmail
    {
        #region Propriétés
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember]
        public virtual Int32 Id { get; set; }

        /// <summary>
        /// Gets or sets the numero ordre.
        /// </summary>
        /// <value>The numero ordre.</value>
        [DataMember]
        public virtual System.Int32 NumeroOrdre { get; set; }

        /// <summary>
        /// Gets or sets the adresse.
        /// </summary>
        /// <value>The adresse.</value>
        [DataMember]
        public virtual System.String Adresse { get; set; }

        /// <summary>
        /// Gets or sets the code usage.
        /// </summary>
        /// <value>The code usage.</value>
        [DataMember]
        public virtual System.String CodeUsage { get; set; }

        /// <summary>
        /// Gets or sets the tiers.
        /// </summary>
        /// <value>The tiers.</value>
        [DataMember]
        public virtual TiersBase Tiers { get; set; }
        #endregion
    }
}
