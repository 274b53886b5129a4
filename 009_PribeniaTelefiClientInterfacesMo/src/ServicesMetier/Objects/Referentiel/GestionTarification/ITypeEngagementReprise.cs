/*
 * Describes a TypeEngagementReprise entry whose only added member is a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeEngagementReprise : IRefObject<string, string, ITypeEngagementReprise>
    {
        [NotNull]
        string Libelle { get; }
    }
}
