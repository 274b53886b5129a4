namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Client.Infrastructure.Globalization;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

	/// <summary>
	/// Charge les valeurs « Origine d’apport »
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(IOrigineApportDataLoader))]
	public class OrigineApportDataLoader : RefObjectDataLoaderAdapter<string, string, IOrigineApport, OrigineApport>, IOrigineApportDataLoader
	{
		#region Fields, Constructors

		/// <summary>
		/// Set once in the constructor and used on every load, which is why a null service is
		/// refused up front.
		/// </summary>
		private readonly IServiceMetierTelefi ServiceMetierTelefi;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="serviceMetierTelefi">L'interface permettant d'accéder aux méthodes de l'ométreur</param>
		public OrigineApportDataLoader(IServiceMetierTelefi serviceMetierTelefi)
			: base(m => m.Libelle)
		{
			// Failing here stops a broken loader from being registered instead of failing later on
			// the first load.
			if (serviceMetierTelefi == null)
			{
				throw new ArgumentNullException("serviceMetierTelefi");
			}

			this.ServiceMetierTelefi = serviceMetierTelefi;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Méthode abstraite permettant de construire l'objet de référence à partir d'une donnée à adapter et de son index
		/// </summary>
		/// <param name="dataToAdapt">Donnée à adapter</param>
		/// <param name="indexOfDataToAdapt">Place de la donnée à adapter dans la collection de donnée à adapter</param>
		/// <returns>Objet de référence construit à partir de la donnée à adapter</returns>
		protected override IOrigineApport CreateRefObject(OrigineApport dataToAdapt, int indexOfDataToAdapt)
		{
			// The business code is used as code, value and string code alike, and the display
			// order is the position in the list the service returns, so reordering on the service
			// side reorders the list. All entries are built as active.
			return new OrigineApportLocal(code: dataToAdapt.Code, value: dataToAdapt.Code, stringCode: dataToAdapt.Code, order: indexOfDataToAdapt, active: true);
		}

		/// <summary>
		/// Retourne les anotations de métadonnées des UN propriétés de la donnée à adapter
		/// </summary>
		/// <returns>l'annotation</returns>
		protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
		{
			// No property metadata is declared, so nothing is localized per property;
			// LoadDatasToAdapt receives the culture instead.
			yield break;
		}

		/// <summary>
		/// Méthode abstraite permettant de charger les données à adapter
		/// </summary>
		/// <param name="cultureInfo"> la culture souhaitée pour le chargement des données à adapter</param>
		/// <returns>Les données à adapter</returns>
		protected override IEnumerable<OrigineApport> LoadDatasToAdapt(CultureInfo cultureInfo)
		{
			// The culture is passed to the service, so the labels come back already in that
			// language.
			return this.ServiceMetierTelefi.RecupererOrigineApport(cultureInfo);
		}

		#endregion
	}
}
