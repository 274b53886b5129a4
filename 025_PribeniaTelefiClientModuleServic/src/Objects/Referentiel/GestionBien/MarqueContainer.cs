namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Bo.ReseauCommercial;

    /// <summary>
    /// Container de Marque
    /// Le container est une collection de IMarque
    /// </summary>
    [InversionOfControlComponent(service: typeof(IMarqueContainer))]
    public class MarqueContainer : RefObjectContainerBase<string, string, IMarque>, IMarqueContainer
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="MarqueContainer" /> class. Constructeur
        ///         Ce constructeur est décoré par l'attribut [inversionOfControlConstructor]  afin qu'il soit utilisé lors de l'injection de dépendance
        /// </summary>
        /// <param name="refresher">Service qui permet de refraîchir le container voir <see cref="RefObjectContainerRefresher" />.</param>
        /// <param name="dataLoader">Objet chargeant les données que le container encapsule voir <see cref="IMarqueDataLoader" />.</param>
        public MarqueContainer(RefObjectContainerRefresher refresher, IMarqueDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        #region Propriétés
        /// <summary>
        /// Gets the audi.
        /// </summary>
        /// <value>The audi.</value>
        public IMarque Audi
        {
            // These codes must exist in the data returned by the business service.
            get { return Get("AUD"); }
        }
        /// <summary>
        /// Gets the hyundai.
        /// </summary>
        /// <value>The hyundai.</value>
        public IMarque Hyundai
        {
            get { return Get("HYU"); }
        }

        /// <summary>
        /// Gets the kia.
        /// </summary>
        /// <value>The kia.</value>
        public IMarque Kia
        {
            get { return Get("KIA"); }
        }

        /// <summary>
        /// Gets the mitsubishi.
        /// </summary>
        /// <value>The mitsubishi.</value>
        public IMarque Mitsubishi
        {
            get { return Get("MIT"); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Obtient les marques non obsolètes et bien pour la bonne nature du bien 
        /// </summary>
        /// <param name="marche">Marche</param>
        /// <param name="nature">Nature de bien</param>
        /// <returns>Liste de IMarque</returns>
        public IList<IMarque> GetAllActive(IMarche marche, INatureBien nature)
        {
            // Brands are sorted by Libelle. Libelle returns Text, which MarqueDataLoader fills
            // with the brand code, so the order here is by code.
            return GetAllActive(m => m.EstMarqueBienPourMarcheEtNature(marche, nature), (l, r) => l.Libelle.CompareTo(r.Libelle));
        }

        /// <summary>
        /// Obtient les marques non obsolètes de type panonceau et bien pour la bonne nature du bien 
        /// </summary>
        /// <param name="marche">Marche</param>
        /// <param name="nature">Nature de bien</param>
        /// <param name="concession">Concession</param>
        /// <returns>Liste de IMarque</returns>
        public IList<IMarque> GetAllActivePanonceau(IMarche marche, INatureBien nature, Concession concession)
        {
            IList<IMarque> result = GetAllActive(marche, nature);
            // A null result from the base is passed on as null, not turned into an empty list.
            if (result == null)
            {
                return null;
            }

            // ToList creates a separate list, so the filtering does not change the base result.
            List<IMarque> filterResult = result.Where(m => m.EstMarqueBienPannonceau(concession)).ToList();
            // This sets the flag on the shared container instances for every brand of the result,
            // so a flag set for an earlier concession is cleared when it no longer applies.
            foreach (IMarque marque in result)
            {
                marque.EstPanonceau = filterResult.Contains(marque);
            }

            return filterResult;
        }
        /// <summary>
        /// Retourne les informations suivantes sous forme de IList&lt; Pair&lt; string, string&gt; &gt; :
        /// - La clé est le code
        /// - La valeur est le texte associé
        /// </summary>
        /// <param name="marcheCode">Code Marche</param>
        /// <param name="natureCode">Code Nature</param>
        /// <param name="concession">Concession</param>
        /// <returns> Les informations</returns>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "L'utilisation de IList est imposé par le framework UIView")]
        public IList<Pair<string, string>> GetAllPanonceauForViewModel(string marcheCode, string natureCode, Concession concession)
        {
            // Each pair holds the code and Libelle. Because Libelle carries the code, the key and
            // the value are equal.
            return this.GetAllActiveAndConvert(l => l.EstMarqueBienPourMarcheEtNatureEtPannonceau(marcheCode, natureCode, concession), (l, r) => l.Libelle.CompareTo(r.Libelle), m => new Pair<string, string>(m.Code, m.Libelle));
        }
        #endregion
    }
}
