using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;


namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for brand rules; the key is an int and the value a string, matching
    /// IMarqueCommercialeRegle.
    /// </summary>
    public interface IMarqueCommercialeRegleContainer : IRefObjectContainer<int, string, IMarqueCommercialeRegle>
    {
        /// <summary>
        /// Retourne la liste des règles de marques commerciales actives pour un marché, une société de gestion, un réseau, un type de tiers et un type d'usage donnés
        /// </summary>
        /// <param name="marche"></param>
        /// <param name="societeGestion"></param>
        /// <param name="reseau"></param>
        /// <param name="typeTiers"></param>
        /// <param name="typeUsage"></param>
        /// <returns>La liste des règles de marques commerciales actives</returns>
        IList<IMarqueCommercialeRegle> GetAllActive(Referentiel.GestionPolitique.IMarche marche, ISocieteGestion societeGestion,
            Referentiel.GestionPolitique.IReseau reseau, Referentiel.GestionTiers.ITypeTiers typeTiers, Referentiel.GestionBien.ITypeUsage typeUsage);
    }
}
