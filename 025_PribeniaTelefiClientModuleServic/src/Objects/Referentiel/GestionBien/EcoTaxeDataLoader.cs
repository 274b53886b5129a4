using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	/// Représente l'Écotaxé du DataLoader
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None, typeof(IEcoTaxeDataLoader))]
	public class EcoTaxeDataLoader
		: RefObjectDataLoaderAdapter<int, double, IEcoTaxe, Bo.Biens.EcoTaxe>, IEcoTaxeDataLoader
	{
		#region field

		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		#endregion

		#region constructor

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="serviceMetierTelefi">Interface Service Métier Telefi</param>
		public EcoTaxeDataLoader(IServiceMetierTelefi serviceMetierTelefi) :
			base(ecoTaxe => ecoTaxe.IdArgus)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		#endregion

		/// <summary>
		/// Créer un RefObject à partir des objets de l'infrastructure
		/// </summary>
		/// <param name="dataToAdapt">Objet infrastructure</param>
		/// <param name="indexOfDataToAdapt">Index de l'objet</param>
		/// <returns>DataLoader</returns>
		protected override IEcoTaxe CreateRefObject(Bo.Biens.EcoTaxe dataToAdapt, int indexOfDataToAdapt)
		{
			int code = dataToAdapt.IdArgus;
			double value = dataToAdapt.Montant;
			string stringCode = code.ToString();
			// The position in the loaded list becomes the sort order, so the service's order is
			// preserved.
			long order = indexOfDataToAdapt;
			// Every loaded scale is active; no inactive scale can come from this loader.
			bool active = true;
			return new EcoTaxeLocal(
					code, value, stringCode, order, active,
					dataToAdapt.DateDebutValidite, dataToAdapt.DateFinValidite,
					dataToAdapt.PuissanceFiscale, dataToAdapt.NbrAnneeAncienneteVehicule, dataToAdapt.TypeVehicule,
					dataToAdapt.TauxCO2Min, dataToAdapt.TauxCO2Max,
					dataToAdapt.CodeTypePribenia, dataToAdapt.CodeTypeEkip, dataToAdapt.CodePrestation,
					dataToAdapt.Energie);
		}

		/// <summary>
		/// Obtient les métadatas correspondant au champs
		/// </summary>
		/// <returns>MetaData</returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No localized property is exposed for eco-tax scales.
			yield break;
		}

		/// <summary>
		/// Aucune donnée n'est chargée par ce biais.
		/// </summary>
		/// <param name="cultureInfo">Version du referentiel à charger.</param>
		/// <returns>null</returns>
		protected override IEnumerable<Bo.Biens.EcoTaxe> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// Returning null means the base adapter gets nothing from this path; the loader's
			// service field is not used by any method shown here.
			return null;
		}
	}
}
