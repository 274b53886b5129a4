/*
 * Fetches Gamme rows from the business service, either through a model search filter or directly
 * by range code. The filter overload turns the filter's base model code into a classification and
 * copies the filter's codes into a search criterion. The caller must supply a filter with a
 * non-null Marque, which GammeContainer.GetAllActive checks before it calls in. Results are
 * returned as received, with no caching here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente IGammeDataLoader
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None, typeof(IGammeDataLoader))]
	public class GammeDataLoader : IGammeDataLoader
	{
		#region field

		/// <summary>
		/// Sole data source for both overloads. It is set once in the constructor and is never null
		/// after construction.
		/// </summary>
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		#endregion

		#region constructor

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="serviceMetierTelefi">Interface Service Métier Telefi</param>
		public GammeDataLoader(IServiceMetierTelefi serviceMetierTelefi)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		#endregion

		#region IGammeDataLoader members

		/// <summary>
		/// Charge l'ensemble des <see cref="Gamme" /> remontés par service MyServices.
		/// </summary>
		/// <param name="cultureInfo">Culture.</param>
		/// <param name="filtreRechercheModele">Filtre de recherche du modele</param>
		/// <returns>Liste des IGamme</returns>
		public List<Gamme> ReferentielGetAllGamme(CultureInfo cultureInfo, IFiltreRechercheModele filtreRechercheModele)
		{
			// Standard is the fallback when BaseModele is null or its code matches no case. The
			// switch is case-sensitive, so "ARGUS" gives Argus but "argus" gives Standard.
			EFiltreClassificationModele classification = EFiltreClassificationModele.Standard;
			if (filtreRechercheModele.BaseModele != null)
			{
				switch (filtreRechercheModele.BaseModele.Code)
				{
					case "STD":
						classification = EFiltreClassificationModele.Standard;
						break;
					case "FLS":
						classification = EFiltreClassificationModele.Flotte;
						break;			
					case "ARGUS":
						classification = EFiltreClassificationModele.Argus;
						break;
					default:
						classification = EFiltreClassificationModele.Standard;
						break;
				}

			}
			// cultureInfo and Marque are read without a null check, while a null Energie or
			// NatureBien just sends a null code. CodeGamme is always empty and the window is fixed
			// at 12 months.
			return ServiceMetierTelefi.ReferentielGetAllGamme(
									new CritereRechercheMgm
									{
										LangIso = cultureInfo.Name,
										CodeMarque = filtreRechercheModele.Marque.Code,
										CodeGamme = "",
										LibelleModele = filtreRechercheModele.Libelle,
										CodeModeleCYSATIX = filtreRechercheModele.CodeModeleCYSATIX,
										PlageEnMois = 12,
										PrixCatalogueTTC = filtreRechercheModele.PrixCatalogueTTC,
										CodeEnergie = filtreRechercheModele.Energie?.Code,
										CodeNature = filtreRechercheModele.NatureBien?.Code,
										DateImmatriculation = filtreRechercheModele.DateImmatriculation,
										Classification = classification
									});
			
		}

		/// <summary>
		/// Charge l'ensemble des <see cref="Gamme" /> remontés par service MyServices.
		/// </summary>
		/// <param name="gammeCode">Code de la gamme</param>
		/// <returns>Liste des IGamme</returns>
		public List<Gamme> ReferentielGetAllGamme(string gammeCode)
		{
			// Passes the code straight to the service, with no check and no classification.
			return ServiceMetierTelefi.ReferentielGetAllGamme(gammeCode);
		}

		#endregion
	}
}
