/*
 * Declares a string-keyed origin with a Libelle and an EstSelectionnable flag. It also holds the
 * codes of its reseau and its societe de gestion.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IOrigine : IRefObject<string, string, IOrigine>
    {
        bool EstSelectionnable { get; }
        string Libelle { get; }
        string ReseauCode { get; }
        string SocieteGestionCode { get; }
    }
}
