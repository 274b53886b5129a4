namespace Pribenia.Telefi.Bo.Tiers
{
	/// <summary>
	///  Représente une classe CodeApe.
	/// </summary>
	public class CodeApe : CodeLibelle {
	}
}
