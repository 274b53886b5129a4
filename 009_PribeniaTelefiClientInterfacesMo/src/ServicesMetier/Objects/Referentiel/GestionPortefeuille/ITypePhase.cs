/*
 * Describes a phase type entry, with int type arguments, adding only a non-null label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    public interface ITypePhase : IRefObject<int, int, ITypePhase>
    {
        [NotNull]
        string Libelle { get; }
    }
}
