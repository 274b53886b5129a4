/*
 * Read-only BIC reference entry: a string-typed IRefObject that adds a label and two flags, one
 * for current bank and one for fictitious.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface IBIC : IRefObject<string, string, IBIC>
    {
        bool EstBanqueCourante { get; }

        bool EstFictif { get; }

        string Libelle { get; }
    }
}
