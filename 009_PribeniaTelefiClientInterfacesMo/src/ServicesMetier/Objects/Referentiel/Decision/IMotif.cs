/*
 * Declares a decision reason as a read-only pair of label and value.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision
{
    public interface IMotif
    {
        string Libelle { get; }

        string Valeur { get; }
    }
}
