/*
 * Declares the lookup of a manufacturer warranty for a market and brand pair, given either as
 * reference objects or as codes.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IGarantieConstructeurContainer
    {
        IGarantieConstructeur Get(IMarche marche, IMarque marque);

        IGarantieConstructeur Get(string marcheCode, string marqueCode);
    }
}
