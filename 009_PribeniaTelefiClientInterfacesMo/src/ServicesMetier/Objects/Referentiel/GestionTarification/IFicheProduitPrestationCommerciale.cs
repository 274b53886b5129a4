/*
 * Describes a product sheet entry for a commercial service, identified by vehicle state, market,
 * brand and management company codes, and carrying the product sheet URL, all as non-null strings.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IFicheProduitPrestationCommerciale : IRefObject<string, string, IFicheProduitPrestationCommerciale>
    {
        [NotNull]
        string EtatVehiculeCode { get; }

        [NotNull]
        string MarcheCode { get; }

        [NotNull]
        string MarqueCode { get; }

        [NotNull]
        string SocieteGestionCode { get; }
        
        [NotNull]
        string UrlFicheProduit { get; }
    }
}
