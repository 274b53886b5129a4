/*
 * Describes one beneficial-owner source entry, a string-typed reference object with localizable
 * data.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'une source de bénéficiaire effectif.
    /// </summary>
    public interface IBeneficiaireEffectifSource : IRefObject<string, string, IBeneficiaireEffectifSource>, IRegisterLocalizedData<IBeneficiaireEffectifSource>
    {
        /// <summary>
        /// Declared separately from the inherited reference-object members.
        /// </summary>
        string CodeSource { get; }

        string Libelle { get; }
    }
}
