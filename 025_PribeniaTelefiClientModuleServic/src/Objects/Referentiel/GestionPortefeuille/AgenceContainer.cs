#region

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

#endregion

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Représente un conteneur d'agences.
    /// </summary>   
    [InversionOfControlComponent(typeof(IAgenceContainer))]
    public class AgenceContainer : RefObjectContainerBase<string, string, IAgence>, IAgenceContainer
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur du conteneur des agences.
        /// </summary>
        /// <param name="refresher">Mécanisme de rafraichissement du conteneur.</param>
        /// <param name="dataLoader">Mécanisme de chargement des données du conteneur.</param>
        public AgenceContainer(RefObjectContainerRefresher refresher, IAgenceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }


        #endregion
    }
}
