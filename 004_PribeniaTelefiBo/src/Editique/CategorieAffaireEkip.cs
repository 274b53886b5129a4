using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Editique
{
	/// <summary>
	/// BO pour les catégories d'affaires dans Ekip
	/// </summary>
	[DataContract(Namespace = "")]
	public class CategorieAffaireEkip : CodeLibelle
	{
	}
}
