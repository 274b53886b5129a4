/*
 * Lookup over BIC entries: fetch one by BIC code or by bank code, list those that are current
 * banks, and test a BIC against two designated entries exposed as properties. Each test takes
 * either the IBIC object or its code string.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface IBICContainer
    {
        IBIC AutreBanqueDeReseau { get; }

        IBIC AutreBanqueEnLigne { get; }

        bool EstAutreBanqueDeReseau(IBIC bic);

        bool EstAutreBanqueDeReseau(string bicCode);

        bool EstAutreBanqueEnLigne(IBIC bic);

        bool EstAutreBanqueEnLigne(string bicCode);

        IBIC Get(string code);

        IList<IBIC> GetAllBanquesCourantes();

        IBIC GetFromCodeBanque(string codeBanque);
    }
}
