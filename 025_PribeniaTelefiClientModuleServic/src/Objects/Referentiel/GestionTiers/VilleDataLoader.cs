using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Localisation;


namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	#region public class VilleDataLoader : IVilleDataLoader

	/// <summary>
	/// Data loader des villes.
	/// </summary>
	/// <remarks>
	/// L'inscription du component se fait de manière automatique. Cet attribut est défini pour la lisibilité du code.
	/// </remarks>
	[InversionOfControlComponent(serviceTypeReturned: typeof(IVilleDataLoader))]
	public class VilleDataLoader : IVilleDataLoader
	{
		/// <summary>
		/// This service is the only source of data; the loader itself keeps no state.
		/// </summary>
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="serviceMetierTelefi">Référence sur l'instance du container gérée par le fwk</param>
		public VilleDataLoader(IServiceMetierTelefi serviceMetierTelefi)
		{
			// A missing service is rejected here rather than surfacing later as a
			// NullReferenceException on the first call.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		#region public List<Ville> ReferentielGetAllVille(string recherche, bool estVilleNaissance)
		/// <summary>
		/// Chargement les villes actives correspondant à une recherche partielle de nom de ville et de code postal
		/// </summary>
		/// <param name="recherche">Chaine fournie pour la recherche partielle</param>
		/// <param name="estVilleNaissance">L'origine de la ville</param>
		/// <returns>Une liste de villes via le service metier.</returns>
		public List<Ville> ReferentielGetAllVille(string recherche, bool estVilleNaissance)
		{
			// The arguments are passed straight through; results are neither cached nor filtered
			// here.
			return ServiceMetierTelefi.ReferentielGetAllVille(recherche, estVilleNaissance);
		}
		#endregion

		#region public Ville ReferentielGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville)
		/// <summary>
		/// Reférentiel getVilleByCodePostalAndCodeInsee.
		/// </summary>
		/// <param name="codePostal">Code postal.</param>
		/// <param name="codeInsee">Code Insee.</param>
		/// <param name="ville">La ville.</param>
		/// <returns>Retourne la ville correspondante.</returns>
		public Ville ReferentielGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville)
		{
			// Exceptions from the service propagate to the caller, and VilleContainer catches and
			// logs them.
			return ServiceMetierTelefi.ReferentielGetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, ville);
		}
		#endregion
	}
	#endregion
}
