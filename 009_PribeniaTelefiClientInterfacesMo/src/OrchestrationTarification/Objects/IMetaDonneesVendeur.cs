namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour les métadonnées pour les vendeurs
    /// </summary>
    public interface IMetaDonneesVendeur
    {
        /// <summary>
        /// Obtient ou modifie une valeur indiquant si l'utilisateur peut choisir un vendeur
        /// </summary>
        bool PeutChoisirVendeur { get; set; }
    }
}
