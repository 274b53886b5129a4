namespace Pribenia.Telefi.Bo.Tiers
{
	using System.Runtime.Serialization;

	/// <summary>
	///  Représente une classe CodeBanque.
	/// </summary>
	[DataContract(Namespace = "")]
	public class CodeBanque : CodeLibelle {
	}
}
