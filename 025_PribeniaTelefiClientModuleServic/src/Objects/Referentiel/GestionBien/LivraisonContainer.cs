namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

    /// <summary>
    /// Container des livraisons
    /// Le container est une collection de ILivraison
    /// </summary>
    [InversionOfControlComponent(service: typeof(ILivraisonContainer))]
    public class LivraisonContainer : RefObjectContainerBase<string, string, ILivraison>, ILivraisonContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LivraisonContainer" /> class.
        /// Constructeur<br />
        /// Ce constructeur est décoré par l'attribut [inversionOfControlConstructor] afin qu'il soit utilisé lors de l'injection de dépendance
        /// </summary>
        /// <param name="refresher">Service qui permet de refraîchir le container voir <see cref="RefObjectContainerRefresher" />.</param>
        /// <param name="dataLoader">Objet chargeant les données que le container encapsule voir <see cref="ILivraisonDataLoader" />.</param>
        public LivraisonContainer(RefObjectContainerRefresher refresher, ILivraisonDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        #region Properties

        /// <summary>
        /// Gets the 'Livraison immédiate'.
        /// </summary>
        /// <value>The livraisonimmediate.</value>
        public ILivraison LivraisonImmediate
        {
            // The key "1" must match the code given to the immediate delivery in
            // LivraisonDataLoader.GetData; changing one without the other breaks this lookup.
            get { return Get("1"); }
        }

        /// <summary>
        /// Gets the 'Livraison normale'.
        /// </summary>
        /// <value>The livraisonnormal.</value>
        public ILivraison LivraisonNormal
        {
            // The key "2" must match the code given to the normal delivery in
            // LivraisonDataLoader.GetData.
            get { return Get("2"); }
        }
        #endregion

    }
}
