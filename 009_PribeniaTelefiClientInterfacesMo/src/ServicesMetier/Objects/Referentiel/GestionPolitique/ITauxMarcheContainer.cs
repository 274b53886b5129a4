/*
 * Declares the market-rate container. Its Automobile, Loisirs and Moto entries mirror those of
 * IMarcheContainer, with tests for each. It also looks up the rate for a given IMarche.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITauxMarcheContainer : IRefObjectContainer<string, double, ITauxMarche>
    {
        ITauxMarche Automobile { get; }
        ITauxMarche Loisirs { get; }
        ITauxMarche Moto { get; }
        bool EstAutomobile(ITauxMarche TauxMarche);
        bool EstAutomobile(string TauxMarcheCode);
        bool EstLoisirs(ITauxMarche TauxMarche);
        bool EstLoisirs(string TauxMarcheCode);
        bool EstMoto(ITauxMarche TauxMarche);
        bool EstMoto(string TauxMarcheCode);
        ITauxMarche Get(IMarche marche);
    }
}
