namespace Pribenia.Telefi.Bo.Tiers
{
	/// <summary>
	///  Représente une classe Civilite.
	/// </summary>
	public class Civilite : CodeLibelle {
	}
}
