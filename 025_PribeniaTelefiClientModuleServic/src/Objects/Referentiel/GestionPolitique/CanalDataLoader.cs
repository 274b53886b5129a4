/*
 * Loads sales channels from the business service for a culture and converts each into a
 * CanalLocal. The conversion flattens the nested origin, campaign and description objects into
 * plain codes. The overrides give the base adapter the source list, the conversion for each item
 * and no localized properties.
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
		Service = typeof(ICanalDataLoader))]
	public class CanalDataLoader :	RefObjectDataLoaderAdapter<string, string, ICanal, Canal>,
									ICanalDataLoader								
	{
		readonly IServiceMetierTelefi ServiceMetierTelefi;
		#region Constructeur

		public CanalDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			:
			base(c => c.Origine.Libelle)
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
        /// The channel Id serves as both code and string code, and the origin label serves as the
        /// value. Order is the index in the service list. Origine, Campagne and DescriptifCampagne
        /// are all dereferenced, so if any of them is null this throws. Type and validity dates are
        /// passed as they come.
        /// </summary>
        protected override ICanal CreateRefObject(Canal dataToAdapt, int indexOfDataToAdapt)
		{
			return new CanalLocal(
				dataToAdapt.Id,
				dataToAdapt.Origine.Libelle,
				dataToAdapt.Id,
				indexOfDataToAdapt,
				true,
				dataToAdapt.Origine.Code,
				dataToAdapt.Campagne.Code,
                dataToAdapt.DescriptifCampagne.Code,
                dataToAdapt.CodeApporteurEkip,
                dataToAdapt.Type,
                dataToAdapt.DateDebutValidite,
                dataToAdapt.DateFinValidite
                );
		}

		/// <summary>
		/// Empty sequence, because no channel property is localized.
		/// </summary>
		protected override IEnumerable<RefObjectDataLoaderAdapter<string, string, ICanal, Bo.ReseauCommercial.Canal>.LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{

			yield break;
		}

		protected override IEnumerable<Canal> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			// The culture goes straight to the service, and its sequence is returned as it is.
			return ServiceMetierTelefi.ReferentielGetAllCanal(cultureInfo);
		}

        #endregion
    }
}
