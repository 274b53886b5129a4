/*
 * Describes a tax entry, with a double type argument, that exposes a double rate, Taux.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITaxe : IRefObject<string, double, ITaxe>
    {
        [NotNull]
        double Taux { get; }
    }
}
