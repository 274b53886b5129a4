/*
 * Describes one RCS city entry, a string-typed reference object with localizable data whose only
 * own member is Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'une ville de RCS.
    /// </summary>
    public interface IVilleRCS : IRefObject<string, string, IVilleRCS>, IRegisterLocalizedData<IVilleRCS>
    {
        string Libelle { get; }
    }
}
