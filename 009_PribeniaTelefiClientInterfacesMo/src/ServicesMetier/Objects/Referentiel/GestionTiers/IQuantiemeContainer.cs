using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Quantième reference data; active entries can be filtered by financial product.
    /// </summary>
    public interface IQuantiemeContainer : IRefObjectContainer<string, string, IQuantieme>
    {
        #region Methodes publiques

        /// <returns>
        /// Retourne la liste de tous les quantièmes pour le produit financier concerné.
        /// </returns>
        IList<IQuantieme> GetAllActive(IProduitFinancier produitFinancier);
        #endregion
    }
}
