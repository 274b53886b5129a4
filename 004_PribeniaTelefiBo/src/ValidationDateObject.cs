namespace Pribenia.Telefi.Bo
{
	using System;

	using System.Runtime.Serialization;

	/// <summary>
	/// Représente une classe ValidationDateObject.
	/// </summary>
	[DataContract(IsReference = true, Namespace = "")]
	[KnownType(typeof(Habilitation.Charte))]
    [KnownType(typeof(Habilitation.Profil))]
    [KnownType(typeof(Habilitation.Utilisateur))]
    
	public abstract class ValidationDateObject {
		#region Propriétés
		/// <summary>
		/// Gets or sets the date debut validite.
		/// </summary>
		/// <value>The date debut validite.</value>
		[DataMember]
		public abstract DateTime DateDebutValidite { get; set; }

		/// <summary>
		/// Gets or sets the date fin validite.
		/// </summary>
		/// <value>The date fin validite.</value>
		[DataMember]
		public abstract DateTime? DateFinValidite { get; set; }

		/// <summary>
		/// Gets or sets the login debut validite.
		/// </summary>
		/// <value>The login debut validite.</value>
		[DataMember]
		public abstract string LoginDebutValidite { get; set; }

		/// <summary>
		/// Gets or sets the login fin validite.
		/// </summary>
		/// <value>The login fin validite.</value>
		[DataMember]
		public abstract string LoginFinValidite { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is valide.
		/// </summary>
		/// <value><c>true</c> if this instance is valide; otherwise, <c>false</c>.</value>
		[DataMember]
		public virtual bool IsValide { get; set; }
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public virtual void Validate() {
			// Both bounds are inclusive and use local time. No end date means open-ended validity.
			if (DateTime.Now >= DateDebutValidite) {
				if (DateFinValidite != null) {
					// The end date is compared against a moment taken after the start check;
					// IsValide is only updated when Validate is called.
					if (DateTime.Now <= DateFinValidite.Value) {
						IsValide = true;
					}
					else {
						IsValide = false;
					}
				}
				else {
					IsValide = true;
				}
			}
			else {
				IsValide = false;
			}
		}

		#endregion
	}
}
