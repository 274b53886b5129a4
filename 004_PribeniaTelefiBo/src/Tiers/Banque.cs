namespace Pribenia.Telefi.Bo.Tiers
{
	using System.Runtime.Serialization;

    /// <summary>
    /// Représente une classe Banque.
    /// </summary>
    [DataContract(Namespace = "")]
	public class Banque {
		#region Propriétés


		/// <summary>
		/// Gets or sets the id banque.
		/// </summary>
		/// <value>The id banque.</value>
		[DataMember]
        public PairIdComponent Id { get; set; } 

		/// <summary>
		/// Gets or sets the code banque.
		/// </summary>
		/// <value>The code banque.</value>
		[DataMember]
		public string CodeBanque {
			// CodeBanque reads Key1 of Id; null when Id is null, but Id must hold a non-null Key1.
			get { return Id == null ? null : Id.Key1.ToString(); }
			// Ignored while Id is null, so Id must be set before the code, including during
			// deserialization.
			set { if (Id != null) Id.Key1 = value; }
		}

		/// <summary>
		/// Gets or sets the code guichet.
		/// </summary>
		/// <value>The code guichet.</value>
		[DataMember]
		public string CodeGuichet {
			// CodeGuichet reads Key2 of Id; null when Id is null, but Id must hold a non-null
			// Key2.
			get { return Id == null ? null : Id.Key2.ToString(); }
			// Ignored while Id is null; the value is stored as a string key.
			set { if (Id != null) Id.Key2 = value; }
		}

		/// <summary>
		/// Gets or sets the libelle guichet.
		/// </summary>
		/// <value>The libelle guichet.</value>
		[DataMember]
		public string LibelleGuichet { get; set; }

		/// <summary>
		/// Gets or sets the numero rue.
		/// </summary>
		/// <value>The numero rue.</value>
		[DataMember]
		public virtual System.String NumeroRue { get; set; }

		/// <summary>
		/// Gets or sets the adresse1.
		/// </summary>
		/// <value>The adresse1.</value>
		[DataMember]
		public virtual System.String Adresse1 { get; set; }

		/// <summary>
		/// Gets or sets the adresse2.
		/// </summary>
		/// <value>The adresse2.</value>
		[DataMember]
		public virtual System.String Adresse2 { get; set; }

		/// <summary>
		/// Gets or sets the code postal.
		/// </summary>
		/// <value>The code postal.</value>
		[DataMember]
		public virtual System.String CodePostal { get; set; }

		/// <summary>
		/// Gets or sets the ville.
		/// </summary>
		/// <value>The ville.</value>
		[DataMember]
		public virtual System.String Ville { get; set; }

		/// <summary>
		/// Gets or sets the code pays.
		/// </summary>
		/// <value>The code pays.</value>
		[DataMember]
		public virtual System.String CodePays { get; set; }

		/// <summary>
		/// Gets or sets the code bic.
		/// </summary>
		/// <value>The code bic.</value>
		[DataMember]
		public virtual System.String CodeBic { get; set; }
		#endregion
	}
}
