/*
 * Describes one legal-form entry that is linked to a third-party sub-type through a string code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un forme juridique.
    /// </summary>
    public interface IFormeJuridique : IRefObject<string, string, IFormeJuridique>, IRegisterLocalizedData<IFormeJuridique>
    {
        string Libelle { get; }

        /// <summary>
        /// Holds a code rather than an ISousTypeTiers instance.
        /// </summary>
        string CodeSousTypeTiers { get; }
    }
}
