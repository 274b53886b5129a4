/*
 * Describes one third-party role entry with a localizable Libelle. The role container names
 * Caution, CoContractant and Contractant.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un rôle de tiers.
    /// </summary>
    public interface IRoleTiers : IRefObject<string, string, IRoleTiers>, IRegisterLocalizedData<IRoleTiers>
    {
        string Libelle { get; }
    }
}
