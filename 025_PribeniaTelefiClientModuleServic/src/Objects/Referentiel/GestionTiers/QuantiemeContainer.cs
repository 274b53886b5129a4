using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
	/// <inheritdoc cref="Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IQuantiemeContainer" />
	[InversionOfControlComponent(typeof(IQuantiemeContainer))]
	public class QuantiemeContainer : RefObjectContainerBase<string, string, IQuantieme>, IQuantiemeContainer
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="refresher">Rafraichisseur associé au container d'objet reférentiels.</param>
		/// <param name="dataLoader">Chargeur de données associé au container d'objet reférentiels.</param>
		public QuantiemeContainer(RefObjectContainerRefresher refresher, IQuantiemeDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		/// <inheritdoc />
		public IList<IQuantieme> GetAllActive(IProduitFinancier produitFinancier)
			=> base.GetAllActive(t => t.EstQuantiemePourProduitFinancier(produitFinancier), (l, r) => l.Libelle.CompareTo(r.Libelle));
	}
}
