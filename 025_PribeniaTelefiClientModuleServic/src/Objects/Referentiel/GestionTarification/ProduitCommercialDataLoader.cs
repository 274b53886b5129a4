using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	/// <summary>
	/// DataLoader des <see cref="IProduitCommercial"/>
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SelfAndImplementedInterface, typeof(IProduitCommercialDataLoader))]
	public class ProduitCommercialDataLoader : RefObjectDataLoaderAdapter<string, string, IProduitCommercial, ProduitCommercial>, IProduitCommercialDataLoader
	{
		/// <summary>
		/// Service Métier a utiliser pour charger les données
		/// </summary>
		private readonly IServiceMetierTelefi ServiceMetierTelefi = null;


		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="serviceMetierTelefi"></param>
		public ProduitCommercialDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base((ProduitCommercial c) => { return c.Libelle; })
		{
			// The service is required because every load goes through it. Failing here surfaces
			// the problem at construction instead of at the first refresh.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// Réalise la transformation d'un objet de données de type <typeparamref name="TDataToAdapt"/> en un objet ref objet de type <typeparamref name="TRefObject"/>
		/// </summary>
		/// <param name="dataToAdapt">donnée à adapter</param>
		/// <param name="indexOfDataToAdapt">index de l'objet <paramref name="dataToAdapt"/> dans le flux de donnée a adapter</param>
		/// <returns></returns>
		protected override IProduitCommercial CreateRefObject(ProduitCommercial dataToAdapt, int indexOfDataToAdapt)
		{
			// The code is used as the key, the value and the string code alike, so it must be
			// unique across loaded products.
			string code = dataToAdapt.Code;
			string value = dataToAdapt.Code;
			string stringCode = dataToAdapt.Code;

			// The stream index is only a placeholder. Every branch below overwrites it, so the
			// incoming order never affects sorting.
			long order = indexOfDataToAdapt;
			bool active = true;
			// This fixes the display order of the known products, from credit at 1 to LOA plus at
			// 8. The comparison is culture-sensitive and case-sensitive, because string.Compare
			// has no options here.
			if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_Credit) == 0)
				order = 1;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchat) == 0)
				order = 2;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationLongueDuree) == 0)
				order = 3;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutTranquillite) == 0)
				order = 4;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenance) == 0)
				order = 5;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_LocationOptionAchatCoolCYSATIX) == 0)
				order = 6;
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_AtoutMaintenancePrioris) == 0)
				order = 7;
            else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_ProduitCommercial_LoaPlus) == 0)
                order = 8;
            else
                order = Int64.MaxValue;

            // Every product is built as active, so callers filtering on active objects see all
            // loaded products. Any code not in the list gets Int64.MaxValue and sorts after the
            // known ones.
            return new ProduitCommercialLocal(code, value, stringCode, order, active);
		}

        /// <summary>
        /// Permet de charger les métadonnées de language pour localiser le ProduitCommercial
        /// </summary>
        /// <returns>
        /// Les informations de localisation sous forme de dictionnaire avec le code du champ comme clef
        /// </returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
        	// The method yields nothing, so no property of this object is localized from metadata.
        	yield break;
        }

		/// <summary>
		/// Charge les données a adapter
		/// </summary>
		protected override IEnumerable<ProduitCommercial> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The business service is called with the requested culture. The label chosen in the
			// constructor comes from the returned Libelle.
			return ServiceMetierTelefi.ReferentielGetAllProduitCommercial(cultureInfo);
		}
	}
}
