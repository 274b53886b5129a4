/*
 * Turns the value-threshold business objects returned by the business service into
 * SeuilTauxVRLocal reference entries keyed by their integer Id. LoadDatasToAdapt fetches the
 * records for a culture, and CreateRefObject then copies each record's closing date, threshold,
 * tolerance, type and value into a new entry. The base constructor is given a lambda that reads
 * Id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
	/// <summary>
	///   Data loader for SeuilTauxVR.
	/// </summary>
	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Pubic,
		typeof (ISeuilTauxVRDataLoader)
		)]
	public class SeuilTauxVRDataLoader :
		RefObjectDataLoaderAdapter<int, int, ISeuilTauxVR, Bo.Biens.SeuilTauxVR>, ISeuilTauxVRDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		///<summary>
		/// Constructor
		///</summary>
		///<param name="serviceMetierTelefi"></param>
		public SeuilTauxVRDataLoader(IServiceMetierTelefi serviceMetierTelefi ) : base((c => c.Id))
		{
			// A null service is rejected at construction, so LoadDatasToAdapt can call it without
			// a check.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		///<summary>
		/// Create the Referential Object.
		///</summary>
		///<param name="dataToAdapt"></param>
		///<param name="indexOfDataToAdapt"></param>
		protected override ISeuilTauxVR CreateRefObject(Bo.Biens.SeuilTauxVR dataToAdapt, int indexOfDataToAdapt)
		{
            // Because the key is an int, stringCode is the only text form of the Id. For example,
            // Id 42 at index 0 gives code 42, value 42, stringCode "42", order 0 and active true.
            var code = dataToAdapt.Id;
            var value = dataToAdapt.Id;
            var stringCode = dataToAdapt.Id.ToString();
            var order = indexOfDataToAdapt;
            // Each threshold is created active whatever its closing date.
            var active = true;
            // Code and value both carry the Id, so both lookups match the same entry.
            return new SeuilTauxVRLocal(code, value, stringCode, order, active, dataToAdapt.DateCloture, dataToAdapt.Seuil, dataToAdapt.Tolerance, dataToAdapt.Type, dataToAdapt.Valeur);
        }
        /// <summary>
        /// Yielding nothing hands the base an empty set of localized property metadata.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
		    yield break;
        }

		///<summary>
		/// Load the datas to adapt.
		///</summary>
		///<param name="cultureInfo"></param>
		protected override IEnumerable<Bo.Biens.SeuilTauxVR> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The culture is passed on to the service unchanged.
			return ServiceMetierTelefi.ReferentielGetAllSeuilTauxVR(cultureInfo);
		}
	}
}
