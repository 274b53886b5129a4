/*
 * Holds one label and value row of the characteristics list, with its display and alternating-row
 * flags.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun
{
	public class DetailCaracteristiqueBien
	{
		public string LibelleChamp { get; set; }

		public string ValeurChamp { get; set; }

		public bool EstLignePair { get; set; }

		public bool EstAffiche { get; set; }
	}
}
