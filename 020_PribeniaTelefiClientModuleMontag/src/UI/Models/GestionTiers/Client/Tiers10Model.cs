using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client
{
    /// <summary>
    /// Modèle de l'onglet : Tiers
    /// </summary>
    public class Tiers10Model : TiersModelBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public Tiers10Model()
        {
        }
    }
}
