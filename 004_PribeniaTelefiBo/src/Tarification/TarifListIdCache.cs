using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Tarification
{
	/// <summary>
	/// Classe retournée avec les Ids des offres mises en cache d'un utilisateur
	/// </summary>
	public class TarifListIdCache
	{
		/// <summary>
		/// The list is null until it is assigned.
		/// </summary>
		public List<long> ListIdTarification { get; set; }
	}
}
