/*
 * Loads the campaign list from the business service for a culture and turns each entry into a
 * CampagneLocal for the campaign container. The overrides give the base adapter the source list,
 * the conversion for each item and an empty set of localized properties.
 */
using System;
using System.Collections.Generic;

using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
	[InversionOfControlComponentAttribute(
		LifeCycle	= ComponentLifeCycle.SingleInstance,
		ServiceType	= ComponentServiceType.DefaultService,
		Service = typeof(ICampagneDataLoader))]
	public class CampagneDataLoader :	RefObjectDataLoaderAdapter<string, string, ICampagne, Campagne>,
										ICampagneDataLoader
	{
		/// <summary>
		/// Used only by LoadDatasToAdapt, and set once in the constructor after the null check.
		/// </summary>
		readonly IServiceMetierTelefi ServiceMetierTelefi;

		#region Constructeur

		/// <summary>
		/// The selector given to the base reads each service campaign's Libelle. A null service is
		/// refused with ArgumentNullException before any load can run.
		/// </summary>
		public CampagneDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			:
			base(c => c.Libelle)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		#endregion

		#region RefObjectDataLoaderAdapter

		/// <summary>
		/// Code comes from the service code, while value and string code both take the label. The
		/// item's index becomes its order, so the first campaign returned gets order 0 and the
		/// third gets 2. Every object built here is marked active.
		/// </summary>
		protected override ICampagne CreateRefObject(Campagne dataToAdapt, int indexOfDataToAdapt)
		{
			return new CampagneLocal(
				code: dataToAdapt.Code,
				value: dataToAdapt.Libelle,
				stringCode: dataToAdapt.Libelle,
				order: indexOfDataToAdapt,
				active: true
			);
		}

		/// <summary>
		/// No campaign property is localized, and yield break makes this an empty sequence.
		/// </summary>
		protected override IEnumerable<RefObjectDataLoaderAdapter<string, string, ICampagne, Bo.ReseauCommercial.Campagne>.LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		/// <summary>
		/// Passes the culture straight to the service and returns its sequence as it is.
		/// </summary>
		protected override IEnumerable<Campagne> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllCampagne(cultureInfo);
		}

		#endregion
	}
}
