/*
 * Read-only bank-code reference entry: a string-typed IRefObject exposing only a label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface ICodeBanque : IRefObject<string, string, ICodeBanque>
    {
        string Libelle { get; }
    }
}
