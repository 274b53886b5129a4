/*
 * Describes an OrigineApport reference entry whose only added member is a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IOrigineApport : IRefObject<string, string, IOrigineApport>
    {
        [NotNull]
        string Libelle { get; }

    }
}
