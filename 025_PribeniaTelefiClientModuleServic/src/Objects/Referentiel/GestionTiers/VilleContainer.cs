using System;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Bo.Localisation;


namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	#region public class VilleContainer : IVilleContainer

	/// <summary>
	/// Représente le container des villes.
	/// </summary>
	/// <remarks>
	/// L'inscription du component se fait de manière automatique. Cet attribut est défini pour la lisibilité du code.
	/// </remarks>
	[InversionOfControlComponent(serviceTypeReturned: typeof(IVilleContainer))]
	public class VilleContainer : IVilleContainer
	{
		/// <summary>
		/// There are two separate caches, keyed by the estVilleNaissance flag. The constructor
		/// creates both, so Store[true] and Store[false] always exist. A cached value may be null,
		/// which records a lookup that found nothing.
		/// </summary>
		private readonly Dictionary<bool, Dictionary<string, IVille>> Store = new Dictionary<bool, Dictionary<string, IVille>>();
		private readonly IVilleDataLoader DataLoader;
		/// <summary>
		/// This logger is used only when the lookup by postal and INSEE code throws.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region Constructeurs & Destructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="dataLoader">Référnce sur l'instance du dataloader géré par le fwk.</param>
		public VilleContainer(IVilleDataLoader dataLoader)
		{
			if (dataLoader == null)
			{
				throw new ArgumentNullException("dataLoader");
			}
			DataLoader = dataLoader;
			// Both entries are created up front because every other method indexes Store[flag]
			// directly and would throw KeyNotFoundException if one were missing.
			Store.Add(false, new Dictionary<string, IVille>());
			Store.Add(true, new Dictionary<string, IVille>());
		}
		#endregion

		#region Implement VilleContainer
		#region bool ContainsCode(string code, bool estVilleNaissance)
		/// <summary>
		/// Teste l'existence d'une ville dans le container.
		/// </summary>
		/// <param name="code">Le code de la ville.</param>
		/// <param name="estVilleNaissance">L'origine de la villle</param>
		/// <returns>Retourne la valeur de test d'appartenance de la ville par rapport au container : true sinon false.</returns>
		public bool ContainsCode(string code, bool estVilleNaissance)
		{
			// A null or empty code gives false without touching the dictionary, because
			// ContainsKey(null) would throw.
			return !string.IsNullOrEmpty(code) && Store[estVilleNaissance].ContainsKey(code);
		}
		#endregion

		#region int Count
		/// <summary>
		/// Retourne le nombre de villes contenus dans le container.
		/// </summary>
		public int Count(bool estVilleNaissance)
		{
			return Store[estVilleNaissance].Count;
		}
		#endregion

		#region IVille Get(string code, bool estVilleNaissance)
		/// <summary>
		/// Retourner une ville depuis le container en fonction du code de la ville.
		/// </summary>
		/// <param name="code">Le code de la ville</param>
		/// <param name="estVilleNaissance">L'origine de la villle</param>
		/// <returns>Retourne la ville</returns>
		public IVille Get(string code, bool estVilleNaissance)
		{
			// A key that is present but maps to null also returns null, so a null result can mean
			// either "absent" or "known to be missing".
			if (!ContainsCode(code, estVilleNaissance))
			{
				return null;
			}
			return Store[estVilleNaissance][code];
		}
		#endregion

		#region Message d'attente sur la recherche partielle de villes
		/// <summary>
		/// Retourne la liste des villes actives par recherche partielle par nom de ville et par code postal
		/// </summary>
		/// <param name="recherche">Chaine fournie pour la recherche partielle</param>
		/// <param name="estVilleNaissance">L'origine de la ville</param>
		/// <returns>Liste des villes correspondant à la recherche</returns>	
		/// <remarks>
		/// La méthode GetAllByPartialVilleAndCodePostal est dépréciée et remplacée par GetAllActiveByVilleOrCodePostal
		/// </remarks>
		public IList<IVille> GetAllActiveByVilleOrCodePostal(string recherche, bool estVilleNaissance)
		{
			if (string.IsNullOrEmpty(recherche))
			{
				return new List<IVille>();
			}

			// The service is called on every search, even when matching towns are already cached;
			// the cache only collects the results.
			var remoteVilles = DataLoader.ReferentielGetAllVille(recherche, estVilleNaissance);

			// The current cache size is the starting order, so orders keep increasing across
			// searches. For example, with 5 cached towns the new ones get orders 5, 6 and so on.
			var localVilles = BuildVillesFrom(remoteVilles, Count(estVilleNaissance));
			// Only keys not already present are added, so a cached instance is never replaced by a
			// new search.
			AddVillesToStore(localVilles, estVilleNaissance);

			// BuildVillesFrom returns null when the service gives nothing back; callers always get
			// a list, possibly empty.
			return localVilles != null ? localVilles : new List<IVille>();
		}
		#endregion

		#region public IVille GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string libelleCommune)
		/// <summary>
		/// Récupérer une ville par code postal et code insee.
		/// </summary>
		/// <param name="codePostal">Le code postal de la ville.</param>
		/// <param name="codeInsee">Le code insee.</param>
		/// <param name="libelleCommune">Le libellé de la ville.</param>
		/// <param name="estVilleNaissance">L'origine de la villle</param>
		/// <returns>Retourne la ville correspondante.</returns>
		public IVille GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string libelleCommune, bool estVilleNaissance)
		{
			// The key has the form "INSEE-postal-libellé", for example "69381-69001-Lyon", and
			// matches the Code produced by BuildVilleFrom, so search results and direct lookups
			// share entries.
			var storeKey = BuildVilleCode(codeInsee, codePostal, libelleCommune);

			// A cached null also counts as a hit, so a town once found to be missing is not asked
			// for again.
			if (ContainsCode(storeKey, estVilleNaissance))
			{
				return Get(storeKey, estVilleNaissance);
			}

			Ville ville = null;
			try
			{
				ville = DataLoader.ReferentielGetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, libelleCommune);
			}
			catch (Exception ex)
			{
				// An error is logged and the method returns null. Nothing is cached in that case,
				// so the next call tries the service again.
				Logger.Warn(m => m("Une erreur est survenue lors de la récupération de la ville avec le code Insee '{0}' et le code postal '{1}'", codeInsee, codePostal), ex);
				return null;
			}
			if (ville == null)
			{
				// This caches a negative result under the key so later calls skip the service.
				AddVilleToStore(storeKey, estVilleNaissance, null);
				return null;
			}
			var localVille = BuildVilleFrom(ville, Count(estVilleNaissance));
			AddVilleToStore(storeKey, estVilleNaissance, localVille);
			return localVille;
		}
		#endregion

		#region public bool TryGet(object code, bool estVilleNaissance, out IVille ville)
		/// <summary>
		/// Tenter de retourner une ville depuis le container en fonction du code de la ville.
		/// </summary>
		/// <param name="code">Le code de la ville</param>
		/// <param name="ville">La ville.</param>
		/// <param name="estVilleNaissance">L'origine de la villle</param>
		/// <returns>True si la ville est présente dans le container sinon false.</returns>
		public bool TryGet(object code, bool estVilleNaissance, out IVille ville)
		{
			ville = null;

			// A code that is not a string is treated as absent rather than raising an error.
			if (!code.TryCast(out string theCode))
			{
				return false;
			}

			if (!ContainsCode(theCode, estVilleNaissance))
			{
				return false;
			}

			ville = Get(theCode, estVilleNaissance);
			// The method returns false for a key that is cached with null, because that key
			// records a missing town.
			return ville != null;
		}
		#endregion
		#endregion

		#region Facilités
		private void AddVillesToStore(List<IVille> localVilles, bool estVilleNaissance)
		{
			// An empty or null list is a no-op.
			if (localVilles == null || localVilles.Count == 0)
			{
				return;
			}

			foreach (var ville in localVilles)
			{
				if (ville == null)
				{
					// Non rencontré à ce jour.
					continue;
				}

				var key = ville.Code;
				if (!ContainsCode(key, estVilleNaissance))
				{
					AddVilleToStore(key, estVilleNaissance, ville);
				}
			}
		}

		private void AddVilleToStore(string storeKey, bool estVilleNaissance, IVille ville)
		{
			// An empty key is ignored. Keys built by BuildVilleCode always contain at least "--",
			// so this only concerns codes that come from elsewhere.
			if (string.IsNullOrEmpty(storeKey))
			{
				// Non rencontré à ce jour.
				return;
			}
			// The indexer overwrites any existing entry, so callers decide whether to replace one.
			Store[estVilleNaissance][storeKey] = ville;
		}

		private string BuildVilleCode(string codeInsee, string codePostal, string libelleCommune)
		{
			// A null part becomes empty, so codeInsee = null and postal "75001" with "Paris" give
			// "-75001-Paris".
			return string.Format("{0}-{1}-{2}", codeInsee ?? string.Empty, codePostal ?? string.Empty, libelleCommune ?? string.Empty);
		}

		private IVille BuildVilleFrom(Ville remoteVille, int index)
		{
			if (remoteVille == null)
			{
				return null;
			}

			var code = BuildVilleCode(remoteVille.CodeInsee, remoteVille.CodePostal, remoteVille.LibelleCommune);
			var value = code;
			var stringCode = code;
			var order = index;
			var active = true;
			var libelleCommune = remoteVille.LibelleCommune;
			// With LibelleCommune "Lyon" and CodePostal "69001" this gives "Lyon - 69001".
			var libelleCommuneWithCodePostal = string.Format("{0} - {1}", remoteVille.LibelleCommune, remoteVille.CodePostal);

			return new VilleLocal(code, value, stringCode, order, active, libelleCommune, libelleCommuneWithCodePostal, remoteVille.LibelleBureauDistributeur, remoteVille.CodePostal, remoteVille.CodePays, remoteVille.CodeInsee);
		}

		/// <summary>
		/// Returns null, not an empty list, when the input is null or empty; the caller relies on
		/// this.
		/// </summary>
		private List<IVille> BuildVillesFrom(List<Ville> remoteVilles, int startIndex)
		{
			if (remoteVilles == null || remoteVilles.Count == 0)
			{
				return null;
			}

			var localVilles = new List<IVille>();
			var index = startIndex;

			foreach (var ville in remoteVilles)
			{
				if (ville == null)
				{
					// Non rencontré à ce jour.
					continue;
				}

				// The index goes up for each town that is not null, even when the town is then
				// dropped as a duplicate, so orders can have gaps.
				var localVille = BuildVilleFrom(ville, index++);
				// Contains uses the equality of the reference object, which is not shown here;
				// this is the only duplicate check within a single batch.
				if (!localVilles.Contains(localVille))
				{
					localVilles.Add(localVille);
				}
			}
			return localVilles;
		}
		#endregion
	}
	#endregion
}
