using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Classe représentant un droit.
    /// </summary>
	[DataContract(Namespace = "")]
	public class Droit
	{
		/// <summary>
		///  Obtient ou défini le code du droit
		/// </summary>
		[DataMember]
		public virtual string Code { get; set; }

		/// <summary>
		///  Obtient ou défini le libellé du droit
		/// </summary>
		[DataMember]
		public virtual string Libelle { get; set; }

		/// <summary>
		///  Obtient ou défini le code du type
		/// </summary>
		[DataMember]
		public virtual string CodeTypeDroit { get; set; }

	}
}
