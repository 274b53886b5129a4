namespace Pribenia.Telefi.Bo.Tiers
{
	using System.Runtime.Serialization;

	/// <summary>
	///  Représente une classe BIC.
	/// </summary>
	[DataContract(Namespace = "")]
	public class BIC {
		/// <summary>
		/// Initializes a new instance of the <see cref="BIC"/> class.
		/// </summary>
		public BIC() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="BIC"/> class.
		/// </summary>
		/// <param name="codeBIC">The code bic.</param>
		public BIC(string codeBIC) {
			// Only the code is set; LibelleBanque stays null and both flags stay false.
			CodeBIC = codeBIC;
		}

		#region Propriétés

		/// <summary>
		/// Gets or sets the code BIC.
		/// </summary>
		/// <value>The code BIC.</value>
		[DataMember]
		public virtual string CodeBIC { get; set; }

		/// <summary>
		/// Gets or sets the libelle banque.
		/// </summary>
		/// <value>The libelle banque.</value>
		[DataMember]
		public virtual string LibelleBanque { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [est banque courante].
		/// </summary>
		/// <value><c>true</c> if [est banque courante]; otherwise, <c>false</c>.</value>
		[DataMember]
		public virtual bool EstBanqueCourante { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [est fictif].
		/// </summary>
		/// <value><c>true</c> if [est fictif]; otherwise, <c>false</c>.</value>
		[DataMember]
		public virtual bool EstFictif { get; set; }

		#endregion
	}
}
