using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente IGammeContainer
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None, typeof(IGammeContainer))]
	public class GammeContainer
		: IGammeContainer
	{
		#region field

		private readonly IGammeDataLoader DataLoader;
		/// <summary>
		/// Outer key is the text built by GetCacheKey from the whole filter, inner key the range
		/// code; entries are never removed, so a filter loads at most once per process.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, IGamme>> Cache = new Dictionary<string, Dictionary<string, IGamme>>();

		#endregion

		#region constructor

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="dataLoader">DataLoader</param>
		public GammeContainer(IGammeDataLoader dataLoader)
		{
			if (dataLoader == null)
			{
				throw new ArgumentNullException("dataLoader");
			}

			DataLoader = dataLoader;
		}

		#endregion

		#region IGammeContainer members

		/// <summary>
		/// Récupère un IGamme selon le code.
		/// </summary>
		/// <param name="filtreRechercheModele">Filtre de recherche du modele</param>
		/// <param name="code">Code de la gamme</param>
		/// <returns>IGamme</returns>
		public IGamme Get(IFiltreRechercheModele filtreRechercheModele, string code)
		{
			if (filtreRechercheModele == null)
			{
				throw new ArgumentNullException("filtreRechercheModele");
			}

			// Without a brand no lookup is made and nothing is cached.
			if ((filtreRechercheModele.Marque == null) || String.IsNullOrEmpty(filtreRechercheModele.Marque.Code))
			{
				return null;
			}

			string cacheKey = GetCacheKey(filtreRechercheModele);
			if (Cache.ContainsKey(cacheKey) == false)
			{
				// Fills the cache for this key. If loading throws, GetAllActive swallows the error
				// and adds no entry, so null is returned below.
				GetAllActive(filtreRechercheModele);
			}

			Dictionary<string, IGamme> gammes;
			if (Cache.TryGetValue(cacheKey, out gammes) == false)
			{
				return null;
			}

			// Throws if code is null, since Dictionary rejects null keys.
			return gammes.ContainsKey(code) ? gammes[code] : null;
		}

		/// <summary>
		/// Génère une clé pour le cache
		/// </summary>
		/// <param name="filtreRechercheModele">Filtre de recherche du modèle</param>
		/// <returns>Chaine de caractère</returns>
		private static string GetCacheKey(IFiltreRechercheModele filtreRechercheModele)
		{
			// Every filter field is part of the key, so two filters differing only in price or
			// registration date load and cache separately; "<null>" stands for both null and empty
			// strings.
			string key = string.Format("Marque: '{0}' > Gamme:'{1}' > Energie:'{2}' > NatureBien:'{3}' > BaseModele:'{4}' > Libelle:'{5}' > PrixCatalogue:'{6}' > CodeModeleCYSATIX:'{7}' > DateImmatriculation:'{8}'",
											filtreRechercheModele.Marque != null ? filtreRechercheModele.Marque.Code : "<null>",
											filtreRechercheModele.Gamme != null ? filtreRechercheModele.Gamme.Code : "<null>",
		                                    filtreRechercheModele.Energie != null ? filtreRechercheModele.Energie.Code : "<null>",
											filtreRechercheModele.NatureBien != null ? filtreRechercheModele.NatureBien.Code : "<null>",
											filtreRechercheModele.BaseModele != null ? filtreRechercheModele.BaseModele.Code : "<null>",
											!String.IsNullOrEmpty(filtreRechercheModele.Libelle) ? filtreRechercheModele.Libelle : "<null>",											
											filtreRechercheModele.PrixCatalogueTTC != null ? filtreRechercheModele.PrixCatalogueTTC.ToString() : "<null>",
											!String.IsNullOrEmpty(filtreRechercheModele.CodeModeleCYSATIX) ? filtreRechercheModele.CodeModeleCYSATIX : "<null>",
											filtreRechercheModele.DateImmatriculation != null ? filtreRechercheModele.DateImmatriculation.ToString() : "<null>"
										);
			return key;
		}
		/// <summary>
		/// Récupère tous les IGamme
		/// </summary>
		/// <param name="filtreRechercheModele">Filtre de recherche du modele</param>
		/// <returns>Liste des IGamme</returns>
		public IList<IGamme> GetAllActive(IFiltreRechercheModele filtreRechercheModele)
		{
			// Unlike Get, a null filter is not checked here and throws NullReferenceException
			// outside the try.
			if ((filtreRechercheModele.Marque == null) ||
				 String.IsNullOrEmpty(filtreRechercheModele.Marque.Code))
			{
				return null;
			}

			try
			{
				var listGamme = new List<IGamme>(Cache
					.GetOrAdd(GetCacheKey(filtreRechercheModele), (g) =>
					{
						List<Gamme> result =
							DataLoader.ReferentielGetAllGamme(CultureInfoManager.CurrentCultureInfo, filtreRechercheModele);

						var dicoTemp = new Dictionary<string, IGamme>();
						// An empty result is still cached, so a filter that once returned nothing
						// keeps returning nothing.
						if ((result == null) || (result.Count == 0))
						{
							return dicoTemp;
						}

						for (int i = 0; i < result.Count; ++i)
						{
							Gamme row = result[i];
							// Rows with a duplicate code keep the first occurrence; a row with a
							// null code makes ContainsKey throw, ending in the empty list below.
							if ((row == null) || (dicoTemp.ContainsKey(row.Code)))
							{
								continue;
							}
							else
							{
                                // The order is the index in the raw result, including skipped
                                // rows, so orders can have gaps.
                                GammeLocal gamme = new GammeLocal(row.Code, row.CodePRIBENIA, row.Code, row.Code, i, true, row.Libelle);
								dicoTemp.Add(gamme.Code, gamme);
							}
						}

						return dicoTemp;
					})
					.Values);

				// Throws on a null label for the left item; because of the catch this yields an
				// empty list even though the cache was filled.
				listGamme.Sort((l, r) => l.Libelle.CompareTo(r.Libelle));

				return listGamme;
			}
			catch (Exception)
			{
				// Any failure, including from the service, gives an empty list with no logging,
				// and nothing is cached for that filter.
				return new List<IGamme>();                
			}
		}

		/// <summary>
		/// Récupère l'IGamme correspondant au code
		/// </summary>
		/// <param name="filtreRechercheModele">Filtre de recherche du modele</param>
		/// <param name="code">Code de l'IModele.</param>
		/// <param name="gamme">Gamme correspondant au code passé en paramètre</param>
		/// <returns>Booleen informant qu'un IGamme correspondant au code a été trouvé ou non.</returns>
		public bool TryGet(IFiltreRechercheModele filtreRechercheModele, object code, out IGamme gamme)
		{
			gamme = null;
			string codeTexte;

			// A code that is not a string gives false without calling Get; a null filter still
			// throws from Get.
			return !code.TryCast(out codeTexte) ? false : ((gamme = Get(filtreRechercheModele, codeTexte)) != null);
		}
		#endregion
	}
}
