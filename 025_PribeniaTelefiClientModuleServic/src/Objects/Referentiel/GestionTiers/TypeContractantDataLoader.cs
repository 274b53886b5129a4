/*
 * Builds the contractor-type reference objects from the business service's list. LoadDatasToAdapt
 * fetches the TypeContractant items for a culture, and CreateRefObject converts one item, given
 * its index, into a TypeContractantLocal. No localized property metadata is declared.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
	using Pribenia.Telefi.Bo.Tiers;
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Both,
		typeof(ITypeContractantDataLoader))]
	public class TypeContractantDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeContractant, TypeContractant>, ITypeContractantDataLoader
	{
		#region CTOR
		/// <summary>
		/// The selector handed to the base reads Libelle from each TypeContractant. A null service
		/// is rejected here, so the error surfaces at construction rather than on the first load.
		/// </summary>
		public TypeContractantDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base(tc => tc.Libelle)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			this.ServiceMetierTelefi = serviceMetierTelefi;
		}
		#endregion

		#region Fields
		private readonly IServiceMetierTelefi ServiceMetierTelefi;
		#endregion

		#region Methods
		protected override ITypeContractant CreateRefObject(TypeContractant dataToAdapt, int indexOfDataToAdapt)
		{
			string code = dataToAdapt.Code;
			string value = dataToAdapt.Code; //Ne pas utiliser le libellé, il doit être indépendant du profil linguistique.
			string stringCode = dataToAdapt.Code;
			// The item's index becomes its order, so entries keep the sequence in which the
			// service returned them; every created entry is marked active.
			long order = indexOfDataToAdapt;
			bool active = true;
			string typeTiers = dataToAdapt.CodeTypeTiers;
			string sousTypeTiers = dataToAdapt.CodeSousTypeTiers;
			return new TypeContractantLocal(code, value, stringCode, order, active, typeTiers, sousTypeTiers);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		protected override IEnumerable<TypeContractant> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllTypeContractant(cultureInfo);
		}
		#endregion
	}

}
