/*
 * Describes a financing approach type entry whose only added member is a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeApprocheFinancement : IRefObject<string, string, ITypeApprocheFinancement>
    {
        [NotNull]
        string Libelle { get; }
    }
}
