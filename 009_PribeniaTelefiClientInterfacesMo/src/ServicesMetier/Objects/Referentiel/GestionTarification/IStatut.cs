/*
 * Describes a status entry carrying two non-null labels instead of one, LibelleAgence and
 * LibelleConcession.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IStatut : IRefObject<string, string, IStatut>
    {
        [NotNull]
        string LibelleAgence { get; }

        [NotNull]
        string LibelleConcession { get; }

    }
}
