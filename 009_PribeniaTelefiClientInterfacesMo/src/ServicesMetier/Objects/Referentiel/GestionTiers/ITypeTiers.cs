/*
 * Describes one third-party type entry with a Libelle. Its container names Entreprise, Particulier
 * and PersonnePhysiqueNonSalarie as fixed entries.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un type tiers.
    /// </summary>
    public interface ITypeTiers : IRefObject<string, string, ITypeTiers>, IRegisterLocalizedData<ITypeTiers>
    {
        #region Property

        string Libelle { get; }

        #endregion
    }
}
