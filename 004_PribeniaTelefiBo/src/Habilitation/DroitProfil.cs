using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Classe représentant un droit rattaché a un profil
    /// </summary>
	[DataContract(Namespace = "")]
	public class DroitProfil
	{
		/// <summary>
		///  Obtient ou défini l'identifiant du profil
		/// </summary>
		[DataMember]
		public virtual int IdProfil { get; set; }

		/// <summary>
		///  Obtient ou défini le droit
		/// </summary>
		[DataMember]
		public virtual Droit Droit { get; set; }

		/// <summary>
		///  Obtient ou défini la valeur indiquant si le droit est actif
		/// </summary>
		[DataMember]
		public virtual bool Actif { get; set; }

	}
}
