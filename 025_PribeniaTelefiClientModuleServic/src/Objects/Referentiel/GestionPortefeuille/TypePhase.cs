using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    /// <summary>
    /// Référentiel de données TypePhase
    /// </summary>
    public class TypePhaseLocal : RefObjectBase<int, int, ITypePhase>, ITypePhase
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypePhaseLocal"/>.
        /// </summary>
        /// <param name="code">Code de la référence de données.</param>
        /// <param name="value">Valeur de la référence de données.</param>
        /// <param name="stringCode">Code textuel de la référence de données.</param>
        /// <param name="order">Ordre d'affichage de la référence.</param>
        /// <param name="active">Encodage actif ou non.</param>
        public TypePhaseLocal(int code, int value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        /// <summary>
        /// Obtient le libelle
        /// </summary>
        public string Libelle
        {
            // The label is the localized Text, so it reads the text set at load time by the
            // loader.
            get { return Text; }
        }
    }

    /// <summary>
    /// Conteneur de données TypePhase
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AbstractService, typeof (ITypePhaseContainer))]
    public class TypePhaseContainer : RefObjectContainerBase<int, int, ITypePhase>, ITypePhaseContainer
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TypePhaseContainer"/>.
        /// </summary>
        /// <param name="refresher">Rafraichisseur du conteneur de référentiel. Ne peut pas être nul.</param>
        /// <param name="dataLoader">Chargeur de données. Ne peut pas être nul.</param>
        public TypePhaseContainer(RefObjectContainerRefresher refresher, ITypePhaseDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Type de phase En cours chargé.
        /// </summary>
        public ITypePhase EnCours
        {
            // Code 0 must match the first entry yielded by the type phase loader; changing either
            // one alone breaks this accessor and EstEnCours.
            get { return Get(0); }
        }

        /// <summary>
        /// Type de phase En etude chargé.
        /// </summary>
        public ITypePhase EnEtude
        {
            // Code 1 must match the "En Etude" entry of the loader.
            get { return Get(1); }
        }

        /// <summary>
        /// Type de phase Transferee chargé.
        /// </summary>
        public ITypePhase TransfereeEkip
        {
            // Code 2 must match the "Transférée Ekip" entry of the loader.
            get { return Get(2); }
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase En cours.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est En cours</returns>
        public bool EstEnCours(ITypePhase typePhase)
        {
            // A null argument yields false, even if the container has no En cours entry loaded.
            return IsEqualsAndNotNull(EnCours, typePhase);
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase En cours.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est En cours</returns>
        public bool EstEnCours(int typePhase)
        {
            // The integer is looked up as a code first, so an unknown code goes through the same
            // null-aware comparison as a missing object.
            return EstEnCours(Get(typePhase));
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase En etude.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est En etude</returns>
        public bool EstEnEtude(ITypePhase typePhase)
        {
            return IsEqualsAndNotNull(EnEtude, typePhase);
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase En etude.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est En etude</returns>
        public bool EstEnEtude(int typePhase)
        {
            // Same lookup as the En cours overload, compared against the code 1 entry.
            return EstEnEtude(Get(typePhase));
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase Transferee.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est Transferee</returns>
        public bool EstTransfereeEkip(ITypePhase typePhase)
        {
            return IsEqualsAndNotNull(TransfereeEkip, typePhase);
        }

        /// <summary>
        /// Vérifier si le type de phase est le type de phase Transferee.
        /// </summary>
        /// <param name="typePhase">Type de phase à vérifier.</param>
        /// <returns>Vrai si le type de phase est Transferee</returns>
        public bool EstTransfereeEkip(int typePhase)
        {
            // Same lookup as the En cours overload, compared against the code 2 entry.
            return EstTransfereeEkip(Get(typePhase));
        }
    }
}
