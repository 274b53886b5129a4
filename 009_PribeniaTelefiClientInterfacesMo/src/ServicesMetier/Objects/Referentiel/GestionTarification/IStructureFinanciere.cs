/*
 * Describes a financial structure entry whose only added member is a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IStructureFinanciere : IRefObject<string, string, IStructureFinanciere>
    {
        [NotNull]
        string Libelle { get; }
    }
}
