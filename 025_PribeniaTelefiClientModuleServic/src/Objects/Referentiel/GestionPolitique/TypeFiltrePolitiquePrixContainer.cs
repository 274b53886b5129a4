using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container de type IRefObjectContainer implementation par defaut de l’interface <see cref="ITypeFiltrePolitiquePrixContainer"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(ITypeFiltrePolitiquePrixContainer))]
    public class TypeFiltrePolitiquePrixContainer : RefObjectContainerBase<string, string, ITypeFiltrePolitiquePrix>, ITypeFiltrePolitiquePrixContainer
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypeFiltrePolitiquePrixContainer"/>.
        /// </summary>
        /// <param name="refresher">Méthode permettant de réactualiser les données du container.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public TypeFiltrePolitiquePrixContainer(RefObjectContainerRefresher refresher, ITypeFiltrePolitiquePrixDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        #endregion

        #region ITypeFiltrePolitiquePrixContainer members

        /// <summary>
        /// Recupere l'objet PROMO
        /// </summary>
        public ITypeFiltrePolitiquePrix Promo
        {
            // These codes must match exactly the codes yielded by
            // TypeFiltrePolitiquePrixDataLoader.GetData. If either side is renamed alone, the
            // property stops finding its entry.
            get { return Get("PROMO"); }
        }

        /// <summary>
        /// Recupere l'objet Standard
        /// </summary>
        public ITypeFiltrePolitiquePrix Standard
        {
            // Same contract as Promo. The code must match the one the data loader yields.
            get { return Get("STANDARD"); }
        }

        /// <summary>
        /// Recupere l'objet Toutes
        /// </summary>
        public ITypeFiltrePolitiquePrix Toutes
        {
            // Same contract as Promo. The code must match the one the data loader yields.
            get { return Get("TOUTES"); }
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Promo
        /// </summary>
        /// <param name="typeFiltrePolitiquePrix">Type du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstPromo(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix)
        {
            // The test relies on IsEqualsAndNotNull, so a null argument, or a Promo entry absent
            // from the container, is not treated as a match.
            return IsEqualsAndNotNull(Promo, typeFiltrePolitiquePrix);
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Promo
        /// </summary>
        /// <param name="typeFiltrePolitiquePrixCode">Code du type de  du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstPromo(string typeFiltrePolitiquePrixCode)
        {
            // The code is first resolved through the container, so an unknown code goes through
            // the same comparison as any object that is not Promo.
            return EstPromo(Get(typeFiltrePolitiquePrixCode));
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Standard
        /// </summary>
        /// <param name="typeFiltrePolitiquePrix">Type du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstStandard(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix)
        {
            // Same comparison rule as EstPromo, applied to the Standard entry.
            return IsEqualsAndNotNull(Standard, typeFiltrePolitiquePrix);
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Standard
        /// </summary>
        /// <param name="typeFiltrePolitiquePrixCode">Code du type de  du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstStandard(string typeFiltrePolitiquePrixCode)
        {
            // An unknown code is resolved through Get before the comparison, as in EstPromo.
            return EstStandard(Get(typeFiltrePolitiquePrixCode));
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Toutes
        /// </summary>
        /// <param name="typeFiltrePolitiquePrix">Type du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstToutes(ITypeFiltrePolitiquePrix typeFiltrePolitiquePrix)
        {
            // Same comparison rule as EstPromo, applied to the Toutes entry.
            return IsEqualsAndNotNull(Toutes, typeFiltrePolitiquePrix);
        }

        /// <summary>
        /// Permet de savoir si l'objet est de type Toutes
        /// </summary>
        /// <param name="typeFiltrePolitiquePrixCode">Code du type de  du filtre de politique de gestion des prix passses en parametre</param>
        public bool EstToutes(string typeFiltrePolitiquePrixCode)
        {
            // An unknown code is resolved through Get before the comparison, as in EstPromo.
            return EstToutes(Get(typeFiltrePolitiquePrixCode));
        }

        #endregion
    }
}
