using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <summary>
	/// Data loader des types de relation des tiers.
	/// </summary>
	/// <remarks>
	/// L'inscription du component se fait de manière automatique. Cet attribut est défini pour la lisibilité du code.
	/// </remarks>
	[InversionOfControlComponent(serviceTypeReturned: typeof(ITypeRelationTiersDataLoader))]
	public class TypeRelationTiersDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeRelationTiers, TypeRelationTiers>,
		ITypeRelationTiersDataLoader
	{
		/// <summary>
		/// Used only by LoadDatasToAdapt; it is set once in the constructor and is never null after
		/// construction.
		/// </summary>
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="serviceMetierTelefi">Référence sur l'instance du container gérée par le fwk</param>
		public TypeRelationTiersDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => c.Libelle)
		{
			// A missing service is rejected here rather than surfacing later as a
			// NullReferenceException on the first load.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}
			ServiceMetierTelefi = serviceMetierTelefi;
		}


		/// <summary>
		/// On contruit Notre Local TypeRelationTiers.
		/// </summary>
		/// <param name="dataToAdapt">Les données à adapter fournies par le Bo.</param>
		/// <param name="indexOfDataToAdapt">Index de dataToAdapt.</param>
		/// <returns>Retourne le type de relation tiers.</returns>
		protected override ITypeRelationTiers CreateRefObject(TypeRelationTiers dataToAdapt, int indexOfDataToAdapt)
		{
			// Code, text and string code all take the Code value, so the displayed text is the raw
			// code and not a label.
			var code = dataToAdapt.Code;
			var text = dataToAdapt.Code;
			var stringCode = dataToAdapt.Code;
			// The order is the position of the item in the loaded sequence, so the order in which
			// the service returns items fixes the sort order.
			var order = indexOfDataToAdapt;
			// Every loaded relation type is marked active; inactive entries can't be told apart
			// here.
			var active = true;
			var listCodeSousTypeTiers = dataToAdapt.ListCodeSousTypeTiers;

			return new TypeRelationTiersLocal(code, text, stringCode, order, active, listCodeSousTypeTiers);
		}

		/// <summary>
		/// Méthode appelée par le fwk pour récupérer les données à localiser
		/// </summary>
		/// <returns>Les données à localiser</returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// Ce référentiel ne possède pas de données à localiser
			yield break;
		}

		/// <summary>
		/// Charger les objets à adapter.
		/// </summary>
		/// <param name="cultureInfo">La culture à utiliser pour la récupération des données.</param>
		/// <returns>Liste de Type de relation tiers de appel BO.</returns>
		protected override IEnumerable<TypeRelationTiers> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			// The culture is passed straight through; this loader does no filtering and no sorting
			// of its own.
			return ServiceMetierTelefi.ReferentielGetAllTypeRelationTiers(cultureInfo);
		}
	}
}
