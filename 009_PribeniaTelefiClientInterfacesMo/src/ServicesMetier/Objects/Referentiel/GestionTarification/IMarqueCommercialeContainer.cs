using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for commercial brands, with the PRIBENIA brand and a default brand, which need not
    /// be the same entry.
    /// </summary>
    public interface IMarqueCommercialeContainer : IRefObjectContainer<string, string, IMarqueCommerciale>
    {
        /// <summary>
        /// La marque commerciale Pribenia
        /// </summary>
        IMarqueCommerciale PRIBENIA { get; }

        /// <summary>
        /// Retourner la marque commerciale par défaut
        /// </summary>
        IMarqueCommerciale MarqueCommercialeParDefaut { get; }

        bool EstPRIBENIA(IMarqueCommerciale marqueCommerciale);
        bool EstPRIBENIA(string marqueCommercialeCode);
    }
}
