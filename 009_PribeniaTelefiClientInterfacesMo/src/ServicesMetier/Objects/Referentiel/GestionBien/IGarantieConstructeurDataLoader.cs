/*
 * Loads a manufacturer warranty as an int, taking the brand code before the market code.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IGarantieConstructeurDataLoader
    {
        int ReferentielGetGarantieConstructeur(string marqueCode, string marcheCode);
    }
}
