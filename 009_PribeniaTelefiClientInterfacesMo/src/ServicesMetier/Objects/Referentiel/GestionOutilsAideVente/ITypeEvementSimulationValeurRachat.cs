/*
 * Declares a reference object with an int first type argument and a string second type argument.
 * It exposes a full label and a short label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
    public interface ITypeEvementSimulationValeurRachat : IRefObject<int, string, ITypeEvementSimulationValeurRachat>
    {
        string Libelle { get; }
        string LibelleCourt { get; }
    }
}
