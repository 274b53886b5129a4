using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
	/// <summary>
	/// Entité Energie
	/// </summary>
	[DataContract(Namespace = "")]
	public class Energie : CodeLibelle
	{
	}
}
