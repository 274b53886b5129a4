/*
 * Holds depreciation rates keyed by a market code and a brand code, each with an optional
 * duration. The data loader fetches the raw records from the business service for a culture and
 * turns each one into a read-only local object. The container uses the loader and a refresher to
 * hold those objects. It answers lookups by filtering on market and brand and ordering the matches
 * by duration.
 */
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Bo.Biens;
using System.Collections.Generic;
using System;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
	#region DepreciationMarcheMarqueLocal

	/// <summary>
	/// Read-only reference entry whose value is the depreciation rate. The market code, brand code
	/// and duration are fixed at construction.
	/// </summary>
	public class DepreciationMarcheMarqueLocal : RefObjectBase<string, double?, IDepreciationMarcheMarque>, IDepreciationMarcheMarque
	{
		private readonly int? _duree;
		private readonly string _marcheCode;
		private readonly string _marqueCode;

		public DepreciationMarcheMarqueLocal(string code, double? value, string stringCode, long order, bool active, string marcheCode, string marqueCode, int? duree)
			: base(code, value, stringCode, order, active)
		{
			_marcheCode = marcheCode;
			_marqueCode = marqueCode;
			_duree = duree;
		}

		public int? Duree
		{
			get { return _duree; }
		}

		public string MarcheCode
		{
			get { return _marcheCode; }
		}

		public string MarqueCode
		{
			get { return _marqueCode; }
		}

		public bool EstDepreciationPourMarche(string marcheCode)
		{
			// string.Equals is an ordinal comparison that accepts null, so a null code matches
			// only an entry whose MarcheCode is also null.
			return string.Equals(marcheCode, MarcheCode);
		}

		public bool EstDepreciationPourMarche(IMarche marche)
		{
			// A null market never matches, even an entry with a null MarcheCode, unlike the string
			// overload.
			return marche != null && EstDepreciationPourMarche(marche.Code);
		}

		public bool EstDepreciationPourMarque(string marqueCode)
		{
			return string.Equals(marqueCode, MarqueCode);
		}

		public bool EstDepreciationPourMarque(IMarque marque)
		{
			// As with markets, a null brand object gives false rather than matching an entry with
			// no brand code.
			return marque != null && EstDepreciationPourMarque(marque.Code);
		}
	}

	#endregion

	#region DepreciationMarcheMarqueContainer

	[InversionOfControlComponent(serviceType: typeof(IDepreciationMarcheMarqueContainer))]
	public class DepreciationMarcheMarqueContainer : RefObjectContainerBase<string, double?, IDepreciationMarcheMarque>, IDepreciationMarcheMarqueContainer
	{
		public DepreciationMarcheMarqueContainer(RefObjectContainerRefresher refresher, IDepreciationMarcheMarqueDataLoader dataLoader)
			: base(refresher, dataLoader)
		{ }

		/// <summary>
		/// A null market or brand makes every predicate false, so the result is then empty. Matches
		/// are ordered by comparing their Duree values.
		/// </summary>
		public IList<IDepreciationMarcheMarque> GetAll(IMarche marche, IMarque marque)
		{
			return GetAll(d =>
					d.EstDepreciationPourMarque(marque)
					&& d.EstDepreciationPourMarche(marche),
				(x, y) => x.Duree.CompareTo(y.Duree)
				);
		}

		/// <summary>
		/// Unlike the object overload, null codes are compared as values here, so they select
		/// entries stored without a code.
		/// </summary>
		public IList<IDepreciationMarcheMarque> GetAll(string marcheCode, string marqueCode)
		{
			return GetAll(d =>
					d.EstDepreciationPourMarque(marqueCode)
					&& d.EstDepreciationPourMarche(marcheCode),
				(x, y) => x.Duree.CompareTo(y.Duree)
				);
		}

		/// <summary>
		/// Filters on the market only, whatever the brand. Each match is passed through the
		/// converter after the list is ordered by Duree.
		/// </summary>
		public IList<S> GetAllAndConvert<S>(IMarche marche, Converter<IDepreciationMarcheMarque, S> converter)
		{
			return ConstructList(
				this.RefObjectsList,
				mmd => mmd.EstDepreciationPourMarche(marche),
				null,
				(x, y) => x.Duree.CompareTo(y.Duree),
				converter
			);
		}
	}

	#endregion

	#region DepreciationMarcheMarqueDataLoader

	[InversionOfControlComponent(serviceType: typeof(IDepreciationMarcheMarqueDataLoader))]
	public class DepreciationMarcheMarqueDataLoader : RefObjectDataLoaderAdapter<string, double?, IDepreciationMarcheMarque, DepreciationMarcheMarque>, IDepreciationMarcheMarqueDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		public DepreciationMarcheMarqueDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(c => $"{c.CodeMarche} > {c.CodeMarque}")
		{
			if (serviceMetierTelefi == null)
				throw new ArgumentNullException("serviceMetierTelefi");
			ServiceMetierTelefi = serviceMetierTelefi;
		}

		protected override IDepreciationMarcheMarque CreateRefObject(DepreciationMarcheMarque dataToAdapt, int indexOfDataToAdapt)
		{
			// The code and the key are both the depreciation id as text, so two records with the
			// same id get the same code.
			var code = dataToAdapt.IdDepreciation.ToString();
			var value = dataToAdapt.Taux;
			var key = dataToAdapt.IdDepreciation.ToString();
			// The order follows the record's position in the loaded sequence, so the service's
			// order sets the default ordering.
			var order = indexOfDataToAdapt;
			var active = true;

			var codeMarche = dataToAdapt.CodeMarche;
			var codeMarque = dataToAdapt.CodeMarque;
			var duree = dataToAdapt.Duree;

			return new DepreciationMarcheMarqueLocal(code, value, key, order, active, codeMarche, codeMarque, duree);
		}

		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No property is declared as localized, so the culture only matters for the service
			// call below.
			yield break;
		}

		protected override IEnumerable<DepreciationMarcheMarque> LoadDatasToAdapt(System.Globalization.CultureInfo cultureInfo)
		{
			return this.ServiceMetierTelefi.ReferentielGetAllDepreciationMarcheMarque(cultureInfo);
		}
	}

	#endregion
}
