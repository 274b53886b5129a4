/*
 * Describes one city entry: string codes for INSEE, country and postal code, labels for the
 * distribution office and the commune, and a combined commune-with-postal-code label.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'une ville.
    /// </summary>
    public interface IVille : IRefObject<string, string, IVille>, IRegisterLocalizedData<IVille>
    {
        string CodeInsee { get; }

        string CodePays { get; }

        string CodePostal { get; }

        string LibelleBureauDistributeur { get; }

        string LibelleCommune { get; }

        string LibelleCommuneWithCodePostal { get; }
    }
}
