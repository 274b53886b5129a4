/*
 * Describes a commercial brand entry with three non-null labels: the general label, one for
 * letters (LibelleCourrier) and one for offers (LibelleOffre).
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IMarqueCommerciale : IRefObject<string, string, IMarqueCommerciale>
    {
        [NotNull]
        string Libelle { get; }

        [NotNull]
        string LibelleCourrier { get; }

        [NotNull]
        string LibelleOffre { get; }
    }
}
