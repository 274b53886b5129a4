/*
 * User-specific reference data: the user's price and service policies as lists, plus a call that
 * refreshes all containers.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using System.Collections.Generic;
    using Pribenia.Telefi.Bo.PolPresta;
    using Pribenia.Telefi.Bo.PolPrix;

    public interface IReferentielUtilisateurRepository
    {
        List<PolitiquePrestation> PolitiquesPrestation { get; }

        List<PolitiquePrix> PolitiquesPrix { get; }

        void RefreshAllContainer();
    }
}
