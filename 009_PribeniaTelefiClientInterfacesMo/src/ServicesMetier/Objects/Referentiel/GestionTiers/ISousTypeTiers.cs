/*
 * Describes one third-party sub-type entry. Several other entries here test whether they are
 * associated with it, by instance or by string code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un sous type tiers.
    /// </summary>
    public interface ISousTypeTiers : IRefObject<string, string, ISousTypeTiers>, IRegisterLocalizedData<ISousTypeTiers>
    {
        string Libelle { get; }
    }
}
