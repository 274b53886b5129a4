using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant
{
    /// <summary>
    /// Modèle de l'onglet : Tiers
    /// </summary>
    public class Tiers05Model : TiersModelBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public Tiers05Model()
        {
        }
    }
}
