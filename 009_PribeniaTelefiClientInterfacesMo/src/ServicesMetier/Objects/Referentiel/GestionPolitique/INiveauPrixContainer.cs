/*
 * Declares the price-level container with eight named levels, A to G and S. Each level has tests
 * that accept either an INiveauPrix or a code string.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface INiveauPrixContainer : IRefObjectContainer<string, string, INiveauPrix>
    {
        INiveauPrix NiveauA { get; }
        INiveauPrix NiveauB { get; }
        INiveauPrix NiveauC { get; }
        INiveauPrix NiveauD { get; }
        INiveauPrix NiveauE { get; }
        INiveauPrix NiveauF { get; }
        INiveauPrix NiveauG { get; }
        INiveauPrix NiveauS { get; }
        /// <summary>
        /// Named arguments must use the capitalised spellings NiveauPrix and NiveauPrixCode,
        /// because C# matches named arguments to the exact parameter name.
        /// </summary>
        bool EstNiveauA(INiveauPrix NiveauPrix);
        bool EstNiveauA(string NiveauPrixCode);
        bool EstNiveauB(INiveauPrix NiveauPrix);
        bool EstNiveauB(string NiveauPrixCode);
        bool EstNiveauC(INiveauPrix NiveauPrix);
        bool EstNiveauC(string NiveauPrixCode);
        bool EstNiveauD(INiveauPrix NiveauPrix);
        bool EstNiveauD(string NiveauPrixCode);
        bool EstNiveauE(INiveauPrix NiveauPrix);
        bool EstNiveauE(string NiveauPrixCode);
        bool EstNiveauF(INiveauPrix NiveauPrix);
        bool EstNiveauF(string NiveauPrixCode);
        bool EstNiveauG(INiveauPrix NiveauPrix);
        bool EstNiveauG(string NiveauPrixCode);
        bool EstNiveauS(INiveauPrix NiveauPrix);
        bool EstNiveauS(string NiveauPrixCode);
    }
}
