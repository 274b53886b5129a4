/*
 * Describes a business category entry defined by market, management company, financing product and
 * goods-usage codes, with an optional age bracket from AgeMini to AgeMaxi where either bound may
 * be null.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ICategorieAffaire : IRefObject<string, string, ICategorieAffaire>
    {
        [CanBeNull]
        int? AgeMaxi { get; }

        [CanBeNull]
        int? AgeMini { get; }

        [NotNull]
        string Libelle { get; }

        [NotNull]
        string MarcheCode { get; }

        int ProduitFinancementCode { get; }

        [NotNull]
        string SocieteGestionCode { get; }

        [NotNull]
        string UsageBienCode { get; }
    }
}
