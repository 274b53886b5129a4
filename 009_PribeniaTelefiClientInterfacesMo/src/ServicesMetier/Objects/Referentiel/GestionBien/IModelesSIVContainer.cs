/*
 * Declares the retrieval of an IModelesSIV from a BienRechercheCritere.
 */
using Pribenia.Telefi.Bo.Biens;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IModelesSIVContainer
    {
        IModelesSIV GetSivModele(BienRechercheCritere critere);
    }
}
