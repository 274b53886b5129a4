/*
 * Declares the APE code container. Beyond IRefObjectContainer it adds only GetTop25ByValue, which
 * takes a search string and returns an IList.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface ICodeAPEContainer : IRefObjectContainer<string, string, ICodeAPE>
    {
        #region Methodes publiques

        IList<ICodeAPE> GetTop25ByValue(string recherche);
        #endregion
    }
}
