using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Interface pour un lieu de naissance
    /// </summary>
    public interface ILieuNaissance
    {
        /// <summary>
        /// Obtient ou modifie le pays
        /// </summary>
        IPays Pays { get; set; }

        /// <summary>
        /// Obtient ou modifie le code postal saisi
        /// </summary>
        string CodePostalSaisi { get; set; }

        /// <summary>
        /// Obtient ou modifie la ville saisie
        /// </summary>
        string VilleSaisie { get; set; }

        /// <summary>
        /// Obtient ou modifie la ville
        /// </summary>
        IVille Ville { get; set; }
    }
}
