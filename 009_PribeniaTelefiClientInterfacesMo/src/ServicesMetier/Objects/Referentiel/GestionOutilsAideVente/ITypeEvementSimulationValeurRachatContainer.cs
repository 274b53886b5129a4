/*
 * Declares the container for these entries with three named members: Duree, Echeance and
 * Mensualite. Each has a pair of tests.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente
{
    public interface ITypeEvementSimulationValeurRachatContainer : IRefObjectContainer<int, string, ITypeEvementSimulationValeurRachat>
    {
        ITypeEvementSimulationValeurRachat Duree { get; }
        ITypeEvementSimulationValeurRachat Echeance { get; }
        ITypeEvementSimulationValeurRachat Mensualite { get; }
        bool EstDuree(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat);
        /// <summary>
        /// The code overloads take an int, which matches the int first type argument. Most other
        /// containers here use string codes instead.
        /// </summary>
        bool EstDuree(int typeEvementSimulationValeurRachatCode);
        bool EstEcheance(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat);
        bool EstEcheance(int typeEvementSimulationValeurRachatCode);
        bool EstMensualite(ITypeEvementSimulationValeurRachat typeEvementSimulationValeurRachat);
        bool EstMensualite(int typeEvementSimulationValeurRachatCode);
    }
}
