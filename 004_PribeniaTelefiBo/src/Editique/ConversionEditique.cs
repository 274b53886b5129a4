using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// Représente un couple code libellé entre les parties front office et back office pour la
	/// partie editique.
	/// </summary>
	[DataContract(Namespace = "")]
	public class ConversionEditique : CodeLibelle
	{
	}
}
