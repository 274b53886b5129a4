namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Conteneur des valeurs « Origine d’apport »
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(IOrigineApportContainer))]
	public class OrigineApportContainer : RefObjectContainerBase<string, string, IOrigineApport>, IOrigineApportContainer
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="refresher">Rafraîchisseur de conteneur d'objet de référence</param>
		/// <param name="dataLoader">Charge les données et les converti en objet de référence</param>
		public OrigineApportContainer(RefObjectContainerRefresher refresher, IOrigineApportDataLoader dataLoader) : base(refresher, dataLoader)
		{
		}
		
		/// <summary>
		/// Retourne la valeur « Libelle ».
		/// </summary>
		public IOrigineApport Libelle
		{
			get
			{
				// Looks up the entry whose code is the literal "Libelle"; this only returns a
				// value if the service sends an entry with that code.
				return this.Get("Libelle");
			}
		}
	}
}
