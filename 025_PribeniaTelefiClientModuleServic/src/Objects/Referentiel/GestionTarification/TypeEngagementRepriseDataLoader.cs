namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Pribenia.Telefi.Bo;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

	/// <summary />
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(ITypeEngagementRepriseDataLoader))]
	public class TypeEngagementRepriseDataLoader : RefObjectDataLoaderAdapter<string, string, ITypeEngagementReprise, TypeEngagementReprise>, ITypeEngagementRepriseDataLoader
	{
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEngagementRepriseDataLoader"/> class.
		/// Initialise une nouvelle instance de la classe <see cref="TypeEngagementRepriseDataLoader"/>.
		/// </summary>
		/// <param name="serviceMetierTelefi">The service metier telefi.</param>
		public TypeEngagementRepriseDataLoader(IServiceMetierTelefi serviceMetierTelefi) : base((TypeEngagementReprise c) => c.Libelle)
		{
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException(nameof(serviceMetierTelefi));
			}

			ServiceMetierTelefi = serviceMetierTelefi;
		}

		/// <summary>
		/// Creates the ref object.
		/// </summary>
		/// <param name="dataToAdapt">Data to adapt.</param>
		/// <param name="indexOfDataToAdapt">Index of the data to adapt.</param>
		///   <returns>The ref object create.<br /></returns>
		protected override ITypeEngagementReprise CreateRefObject(TypeEngagementReprise dataToAdapt, int indexOfDataToAdapt)
		{
			// Code, text and string code all take the service code, so the displayed text is the
			// code itself and never a translated label.
			string code = dataToAdapt.Code;
			string text = dataToAdapt.Code;
			string stringCode = dataToAdapt.Code;
			// The load index is only a default; every branch below overwrites it, so the service's
			// own order never survives.
			long order = indexOfDataToAdapt;
			bool active = true;

			#region Liste en dure de codes

			// string.Compare here is culture-sensitive and case-sensitive; a code differing only
			// in case falls through to the unknown branch.
			if (string.Compare(code, ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_SansReprise) == 0)
			{
				// Fixed sort rank: no buy-back first, then dealer buy-back (2), then management
				// company buy-back (3).
				order = 1;
			}
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_RepriseConcessionnaire) == 0)
			{
				order = 2;
			}
			else if (string.Compare(code, ReferentielCodes.Default.GestionTarification_TypeEngagementReprise_RepriseSocieteGestion) == 0)
			{
				order = 3;
			}
			else
			{
				// Inconnu
				order = long.MaxValue;
			}

			#endregion

			// Unknown codes all share long.MaxValue, so they sort after the three known ones and
			// their order among themselves depends on the sort used.
			return new TypeEngagementRepriseLocal(code, text, stringCode, order, active);
		}

		/// <summary>
		/// Gets the localized property metadatas.
		/// </summary>
		///   <returns>The localized property metadatas.<br /></returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No property is localized, so nothing is translated per culture.
			yield break;
		}

		/// <summary>
		/// Loads the datas to adapt.
		/// </summary>
		/// <param name="cultureInfo">The culture info.</param>
		///   <returns>The datas to adapt.<br /></returns>
		protected override IEnumerable<TypeEngagementReprise> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The culture is passed on to the service; any error it raises propagates to the
			// caller.
			return ServiceMetierTelefi.ReferentielGetAllTypeEngagementReprise(cultureInfo);
		}
	}
}
