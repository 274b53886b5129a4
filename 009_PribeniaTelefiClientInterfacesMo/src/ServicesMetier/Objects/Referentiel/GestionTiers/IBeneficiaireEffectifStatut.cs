/*
 * Describes one beneficial-owner status entry. Its members have the same names and types as those
 * of IBeneficiaireEffectifSource.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un statut de bénéficiaire effectif.
    /// </summary>
    public interface IBeneficiaireEffectifStatut : IRefObject<string, string, IBeneficiaireEffectifStatut>, IRegisterLocalizedData<IBeneficiaireEffectifStatut>
    {
        /// <summary>
        /// Has the same name and type as CodeSource on the source entry.
        /// </summary>
        string CodeSource { get; }

        string Libelle { get; }
    }
}
