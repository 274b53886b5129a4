namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

    using IEtatVehicule = Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IEtatVehicule;

    /// <summary>Conteneur EtatVehicule des Objets referentiels</summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(IEtatVehiculeContainer))]
    public class EtatVehiculeContainer : RefObjectContainerBase<string, string, IEtatVehicule>, IEtatVehiculeContainer
    {
        /// <summary>Constructeur par defaut.</summary>
        /// <param name="refresher">Le conteneur du  refresheur tiers hors AppMetier</param>
        /// <param name="dataLoader">Le chargeur de donnée du Referentiel</param>
        public EtatVehiculeContainer(RefObjectContainerRefresher refresher, IEtatVehiculeDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Looked up by the literal "N" rather than ReferentielCodes, so it must match the code the
        /// service returns for new vehicles.
        /// </summary>
        public IEtatVehicule Neuf
        {
            // Resolved through the container on each read.
            get { return this.Get("N"); }
        }

        /// <summary>
        /// Looked up by the literal "O"; the property name is kept as spelled because callers use
        /// it.
        /// </summary>
        public IEtatVehicule Occassion
        {
            // Resolved through the container on each read.
            get { return this.Get("O"); }
        }

        /// <summary>
        ///     Test si l'Etat Vehicule est un neuf
        /// </summary>
        /// <param name="etatVehicule">Etat Vehicule à verifier</param>
        /// <returns> true si feu Etat Vehicule est un neuf, false sinon</returns>
        public bool EstNeuf(IEtatVehicule etatVehicule)
        {
            // Compares the item's Code directly, without going through the container, so it does
            // not need the list to be loaded; null gives false.
            return (etatVehicule != null && etatVehicule.Code == "N");
        }

        /// <summary>
        ///     Test si l'Etat Vehicule est un neuf
        /// </summary>
        /// <param name="etatVehiculeCode">Code de l'Etat Vehicule à verifier</param>
        /// <returns> true si feu Etat Vehicule est un neuf, false sinon</returns>
        public bool EstNeuf(string etatVehiculeCode)
        {
            // Plain string equality against "N": null or a differently cased code gives false, and
            // the code need not exist in the loaded list.
            return (etatVehiculeCode == "N");
        }

        /// <summary>
        /// Same rule as EstNeuf for "O": null gives false and no container lookup is made.
        /// </summary>
        public bool EstOccassion(IEtatVehicule etatVehicule)
        {
            // Compares the item's Code directly with "O".
            return (etatVehicule != null && etatVehicule.Code == "O");
        }

        /// <summary>
        /// Ordinal comparison with "O"; null gives false.
        /// </summary>
        public bool EstOccassion(string etatVehiculeCode)
        {
            // The code need not exist in the loaded list.
            return (etatVehiculeCode == "O");
        }
    }
}
