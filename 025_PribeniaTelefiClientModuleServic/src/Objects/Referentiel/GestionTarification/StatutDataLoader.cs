/*
 * Loads the tarification statuses from the business service for a given culture and adapts each
 * Statut record into a StatutLocal for the status container. Records are keyed by CodeStatut, and
 * their two labels are registered as localized properties.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

	[InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Instance, typeof(IStatutDataLoader))]
	public class StatutDataLoader :
	RefObjectDataLoaderAdapter<string, string, IStatut, Statut>, IStatutDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// The base receives CodeStatut as the key selector; a null service is refused at once, so
		/// loading cannot fail on it later.
		/// </summary>
		public StatutDataLoader(
			IServiceMetierTelefi serviceMetierTelefi) : base(
			c => c.CodeStatut)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}
			this.ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// CodeStatut serves as code, value and string code, the index passed in becomes the order,
		/// and every status is created active.
		/// </summary>
		protected override IStatut CreateRefObject(Statut dataToAdapt, int indexOfDataToAdapt)
		{
			return new StatutLocal(dataToAdapt.CodeStatut, dataToAdapt.CodeStatut, dataToAdapt.CodeStatut, indexOfDataToAdapt, true);
		}

		/// <summary>
		/// The concession and agence labels are declared as localized string properties, each read
		/// from the matching Statut property.
		/// </summary>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield return new LocalizedPropertyMetadataFromObject(s => s.LibelleConcession, typeof(string), s => s.LibelleConcession);
			yield return new LocalizedPropertyMetadataFromObject(s => s.LibelleAgence, typeof(string), s => s.LibelleAgence);
		}

		/// <summary>
		/// The culture is forwarded unchanged, so the service decides which language the loaded
		/// labels carry.
		/// </summary>
		protected override IEnumerable<Statut> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			return this.ServiceMetierTelefi.ReferentielGetAllStatut(cultureInfo);
		}
	}
}
