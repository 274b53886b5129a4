/*
 * Describes a service reference entry whose only added member is a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    public interface IService : IRefObject<string, string, IService>
    {
        [NotNull]
        string Libelle { get; }
    }
}
