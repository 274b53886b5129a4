using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// Classe - Image embarqué.
	/// </summary>
	[DataContract(Namespace = "")]
	public class ImageEmbarquee
	{
		#region Properties

		/// <summary>
		/// Contenu de l'image embarquée.
		/// </summary>
		[DataMember(Order = 1)]
		public byte[] Contenu { get; set; }

		/// <summary>
		/// Nom de l'image embarquée.
		/// </summary>
		[DataMember(Order = 0)]
		public string Nom { get; set; }

		#endregion Properties
	}
}
