/*
 * Declares a string-keyed price level. It has a Libelle and an ENiveauPrix value held as a string.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface INiveauPrix : IRefObject<string, string, INiveauPrix>
    {
        string ENiveauPrix { get; }
        string Libelle { get; }
    }
}
