/*
 * Loads campaign descriptions from the business service for a culture and converts each into a
 * DescriptifCampagneLocal for the description container. Unlike the campaign loader, code, value
 * and string code all take the service code, not the label. The overrides give the base adapter
 * the source list, the conversion for each item and no localized properties.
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
		Service = typeof(IDescriptifCampagneDataLoader))]
	public class DescriptifCampagneDataLoader :	RefObjectDataLoaderAdapter<string, string, IDescriptifCampagne, DescriptifCampagne>,
										IDescriptifCampagneDataLoader
	{
		/// <summary>
		/// Used only by LoadDatasToAdapt, and set once in the constructor after the null check.
		/// </summary>
		readonly IServiceMetierTelefi ServiceMetierTelefi;

		#region Constructeur

		/// <summary>
		/// The base selector reads the Libelle of each service description. A null service is
		/// refused with ArgumentNullException.
		/// </summary>
		public DescriptifCampagneDataLoader(IServiceMetierTelefi serviceMetierTelefi)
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
		/// Every object built here is marked active, whatever the service data says.
		/// </summary>
		protected override IDescriptifCampagne CreateRefObject(DescriptifCampagne dataToAdapt, int indexOfDataToAdapt)
		{
			// Code, value and string code are all the description code; Libelle shows the label
			// that the base constructor's text takes. Order is the position in the service's list.
			return new DescriptifCampagneLocal(
				code: dataToAdapt.Code,
				value: dataToAdapt.Code,
				stringCode: dataToAdapt.Code,
				order: indexOfDataToAdapt,
				active: true
			);
		} 

		/// <summary>
		/// Empty sequence, because no description property is localized.
		/// </summary>
		protected override IEnumerable<RefObjectDataLoaderAdapter<string, string, IDescriptifCampagne, Bo.ReseauCommercial.DescriptifCampagne>.LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			yield break;
		}

		/// <summary>
		/// Passes the culture straight to the service and returns its sequence as it is.
		/// </summary>
		protected override IEnumerable<DescriptifCampagne> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			return ServiceMetierTelefi.ReferentielGetAllDescriptifCampagne(cultureInfo);
		}

		#endregion
	}
}
