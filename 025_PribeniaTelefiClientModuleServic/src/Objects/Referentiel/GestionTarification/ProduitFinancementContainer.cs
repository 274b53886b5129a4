using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	/// <summary>
	/// Container des <see cref="IProduitFinancement"/>
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SelfAndImplementedInterface, typeof(IProduitFinancementContainer))]
	public class ProduitFinancementContainer : RefObjectContainerBase<int, int, IProduitFinancement>, IProduitFinancementContainer
	{
		/// <summary>
		/// Constructeur par recopie 
		/// </summary>
		/// <param name="refresher">
		/// Refresher au quel ce data loader correspond
		/// <see cref="RefObjectContainerRefresher"/>
		/// </param>
		/// <param name="dataLoader">DataLoader (<see cref="IProduitFinancementDataLoader"/>) utilisé pour rafraichir les données du cache</param>
		public ProduitFinancementContainer(RefObjectContainerRefresher refresher, IProduitFinancementDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}


		/// <summary>
		/// Retourne le produit financier suivant le produit commercial et le type de financement fournit
		/// </summary>
		/// <param name="produitCommercial">Produit commercial</param>
		/// <param name="typeFinancement">Type de financement</param>
		/// <returns>Le produit financier en fonction du produit commercial et du type de financement</returns>
		public IProduitFinancement Get(IProduitCommercial produitCommercial, ITypeFinancement typeFinancement)
		{
			// Both filters must hold, and only active objects are kept. A null argument matches
			// nothing.
			IList<IProduitFinancement> produitsFinancement = GetAllActive(t => t.EstPourProduitCommercial(produitCommercial) && t.EstPourTypeFinancement(typeFinancement));
			// Zero matches and several matches both give null. The code does not choose among
			// duplicates, so the pairing must be unique in the data.
			if (produitsFinancement == null || produitsFinancement.Count != 1)
			{
				// Renvoi null car pas trouvé...
				return null;
			}
			return produitsFinancement[0];
		}

		/// <summary>
		/// Retourne tous les produits financiers suivant le produit commercial fournit et activé
		/// </summary>
		/// <param name="produitCommercial">Produit commercial</param>
		/// <returns>Le produit financier en fonction du produit commercial </returns>
		public IList<IProduitFinancement> GetAllActive(IProduitCommercial produitCommercial)
		{
			// A null product gives an empty result, because the filter returns false for every
			// item.
			return GetAllActive(t => t.EstPourProduitCommercial(produitCommercial));
		}

		/// <summary>
		/// Retourne tous les produits financiers suivant le type de financement fournit et activé
		/// </summary>
		/// <param name="typeFinancement">Type de financement</param>
		/// <returns>Le produit financier en fonction du type de financement</returns>
		public IList<IProduitFinancement> GetAllActive(ITypeFinancement typeFinancement)
		{
			// A null type gives an empty result, because the filter returns false for every item.
			return GetAllActive(t => t.EstPourTypeFinancement(typeFinancement));
		}
	}
}
