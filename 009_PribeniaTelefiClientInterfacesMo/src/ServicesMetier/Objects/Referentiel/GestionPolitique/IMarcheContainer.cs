/*
 * Declares the market container with named Automobile, Loisirs and Moto entries and a test for
 * each by object or by code. It also looks up several markets from a list of codes.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IMarcheContainer : IRefObjectContainer<string, string, IMarche>
    {
        IMarche Automobile { get; }
        IMarche Loisirs { get; }
        IMarche Moto { get; }
        bool EstAutomobile(IMarche marche);
        bool EstAutomobile(string marcheCode);
        bool EstLoisirs(IMarche marche);
        bool EstLoisirs(string marcheCode);
        bool EstMoto(IMarche marche);
        bool EstMoto(string marcheCode);
        /// <summary>
        /// This lookup returns IEnumerable rather than IList. Callers that need a count or an index
        /// must materialise the result first.
        /// </summary>
        IEnumerable<IMarche> GetAllByListMarcheCode(IList<string> listMarcheCode);
    }
}
