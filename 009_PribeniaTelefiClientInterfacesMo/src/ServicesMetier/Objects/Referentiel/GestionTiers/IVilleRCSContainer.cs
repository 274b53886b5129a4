/*
 * Declares the RCS city container. Like the APE code container, it adds only GetTop25ByValue,
 * which takes a search string and returns an IList.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface IVilleRCSContainer : IRefObjectContainer<string, string, IVilleRCS>
    {
        #region Methodes publiques

        IList<IVilleRCS> GetTop25ByValue(string recherche);
        #endregion
    }
}
