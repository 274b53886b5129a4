/*
 * Turns the segment business objects returned by the business service into SegmentLocal reference
 * entries. LoadDatasToAdapt fetches the segments for a culture, and CreateRefObject then builds
 * one entry per item from its Code, its extra codes and its label. The base constructor is given a
 * lambda that reads Libelle.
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
	///   Data loader for Segment.
	/// </summary>
	[InversionOfControlComponent(
		ComponentLifeCycle.Singleton,
		ComponentServiceType.Pubic,
		typeof (ISegmentDataLoader)
		)]
	public class SegmentDataLoader :
		RefObjectDataLoaderAdapter<string, string, ISegment, Bo.Biens.Segment>, ISegmentDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		///<summary>
		/// Constructor
		///</summary>
		///<param name="serviceMetierTelefi"></param>
		public SegmentDataLoader(IServiceMetierTelefi serviceMetierTelefi ) : base((c => c.Libelle))
		{
			// Rejecting a null service here makes a bad registration fail when the loader is
			// built, not later when data is first loaded.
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
		protected override ISegment CreateRefObject(Bo.Biens.Segment dataToAdapt, int indexOfDataToAdapt)
		{
            // Code fills code, value and stringCode alike and is passed again as codeSegment. For
            // example, a segment with Code "X" at index 2 gives code, value and stringCode "X",
            // order 2 and active true.
            var code = dataToAdapt.Code;
            var value = dataToAdapt.Code;
            var stringCode = dataToAdapt.Code;
            var order = indexOfDataToAdapt;
            // Each segment built here is marked active; this loader has no way to produce an
            // inactive one.
            var active = true;
            return new SegmentLocal(code, value, stringCode, order, active, dataToAdapt.Code, dataToAdapt.CodePRS, dataToAdapt.CodeMIREREX, dataToAdapt.Libelle);
        }
        /// <summary>
        /// The iterator yields nothing, so the base gets an empty set of localized property
        /// metadata for segments.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
		    yield break;
        }

		///<summary>
		/// Load the datas to adapt.
		///</summary>
		///<param name="cultureInfo"></param>
		protected override IEnumerable<Bo.Biens.Segment> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The culture is passed on to the service unchanged.
			return ServiceMetierTelefi.ReferentielGetAllSegment(cultureInfo);
		}
	}
}
