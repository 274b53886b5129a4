using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Caution;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Caution
{
    /// <summary>
    /// Modèle de l'onglet : Information Complémentaire
    /// </summary>
    public class Tiers06Model : TiersModelBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public Tiers06Model()
        {
        }
    }
}
