using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    /// <summary>
    /// Interface représentant la pop-up permettant de saisir un modèle et une gamme après saisi impossible de la plaque.
    /// </summary>
    public interface IRechercheGammeModeleViewModel
    {
        #region Propriétés

        /// <summary>
        /// Obtient ou défini la liste des modèles.
        /// </summary>
        /// <value>
        /// La liste des modèles.
        /// </value>
        BindableCollection<Pair<int, RechercheGammeModele>> ListModeles { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des gammes.
        /// </summary>
        /// <value>
        /// La liste des gammes.
        /// </value>
        BindableCollection<Pair<string, string>> ListGammes { get; set; }

        /// <summary>
        /// Obtient ou défini si un modèle a été trouvé.
        /// </summary>
        /// <value>
        ///   <c>true</c> si un modèle a été trouvé; sinon, <c>false</c>.
        /// </value>
        bool ModeleTrouver { get; set; }

        /// <summary>
        /// Obtient ou modifie l'ensemble des tooltip des modèles.
        /// </summary>
        /// <value>
        /// L'ensemble des tooltip.
        /// </value>
        Pair<int, RechercheGammeModele> InfoToolTipModeleSelected { get; set; }

        /// <summary>
        /// Obtient ou modifie s'il s'agit d'une caravane ou mobile home.
        /// </summary>
        /// <value>
        /// Valeur booléenne indiquant si le bien est une caravane ou mobile home.
        /// </value>
        bool EstCaravaneOuMobileHome { get; set; }

        #endregion
    }
}
