/*
 * Describes one family-situation entry with a single Libelle. Its container adds the named
 * situations and a test method for each.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'une situation familiale.
    /// </summary>
    public interface ISituationFamiliale : IRefObject<string, string, ISituationFamiliale>, IRegisterLocalizedData<ISituationFamiliale>
    {
        string Libelle { get; }
    }
}
