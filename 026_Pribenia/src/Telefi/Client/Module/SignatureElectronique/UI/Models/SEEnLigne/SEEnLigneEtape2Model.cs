/*
 * Holds the bindable state of one step screen: button state models, zone visibility flags, action
 * counts, a browser list, and URL and message strings. Each public property reads and writes its
 * value through the base class's GetValue and SetValue. Each call is keyed by a static definition
 * built once from a lambda that names that property. The class holds no logic, so whatever code
 * assigns these properties decides when they change and how they relate.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.SEEnLigne
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun;

    public class SEEnLigneEtape2Model : ModelAbstractBase
    {
        #region Model properties

        /// <summary>
        /// Definitions are static readonly, so every instance shares one per property. Each lambda
        /// must name the property whose accessors use that definition, so that the getter and
        /// setter work on the same declared key.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> DematClientBoutonProperty = Property<SEEnLigneEtape2Model, EtatBoutonModel>(m => m.DematClientBouton);

        private static readonly IPropertyDefinition<bool> EstEnCoursChargementUrlOutilVivaContactProperty = Property<SEEnLigneEtape2Model, bool>(x => x.EstEnCoursChargementUrlOutilVivaContact);

        /// <summary>
        /// Setting this replaces the whole collection reference. Items added to or removed from the
        /// existing BindableCollection go through the collection itself, not through SetValue.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty = Property<SEEnLigneEtape2Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);

        private static readonly IPropertyDefinition<EtatBoutonModel> OffreElectroniqueBoutonProperty = Property<SEEnLigneEtape2Model, EtatBoutonModel>(m => m.OffreElectroniqueBouton);

        private static readonly IPropertyDefinition<EtatBoutonModel> OffrePapierBoutonProperty = Property<SEEnLigneEtape2Model, EtatBoutonModel>(m => m.OffrePapierBouton);

        private static readonly IPropertyDefinition<string> UrlOutilVivaContactProperty = Property<SEEnLigneEtape2Model, string>(x => x.UrlOutilVivaContact);

        private static readonly IPropertyDefinition<EtatBoutonModel> VivaContactBoutonProperty = Property<SEEnLigneEtape2Model, EtatBoutonModel>(m => m.VivaContactBouton);

        /// <summary>
        /// Stored as a plain int with no bounds check, so any value, including zero or a negative
        /// number, is kept as given.
        /// </summary>
        private static readonly IPropertyDefinition<int> ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty = Property<SEEnLigneEtape2Model, int>(x => x.ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles);

        private static readonly IPropertyDefinition<bool> ZoneDepotPiecesEstVisibleProperty = Property<SEEnLigneEtape2Model, bool>(x => x.ZoneDepotPiecesEstVisible);

        private static readonly IPropertyDefinition<int> ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty = Property<SEEnLigneEtape2Model, int>(x => x.ZoneOffreActionEtapeSpecifiqueNombrePossibles);

        /// <summary>
        /// Nothing here ties this visibility flag to the matching count field. The two are set
        /// independently.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ZoneOffreEstVisibleProperty = Property<SEEnLigneEtape2Model, bool>(x => x.ZoneOffreEstVisible);

        /// <summary>
        /// Declared last although its property comes first. Order does not matter here, because no
        /// static initializer reads another definition.
        /// </summary>
        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupVivaContactProperty = Property<SEEnLigneEtape2Model, string>(x => x.MessageToDisplayInPopupVivaContact);

        /// <summary>
        /// Carries the text shown in the popup. Being a string, it may be null until something
        /// assigns it.
        /// </summary>
        public string MessageToDisplayInPopupVivaContact
        {
            get { return this.GetValue(MessageToDisplayInPopupVivaContactProperty); }

            set { this.SetValue(MessageToDisplayInPopupVivaContactProperty, value); }
        }

        /// <summary>
        /// Returns whatever EtatBoutonModel instance was last set. The model does not create one,
        /// so the property can be null before assignment.
        /// </summary>
        public EtatBoutonModel DematClientBouton
        {
            get { return this.GetValue(DematClientBoutonProperty); }
            set { this.SetValue(DematClientBoutonProperty, value); }
        }

        /// <summary>
        /// Meant to be raised while the URL below is being fetched and lowered afterwards. Both
        /// steps are the caller's job, since no code here changes it.
        /// </summary>
        public bool EstEnCoursChargementUrlOutilVivaContact
        {
            get { return this.GetValue(EstEnCoursChargementUrlOutilVivaContactProperty); }

            set { this.SetValue(EstEnCoursChargementUrlOutilVivaContactProperty, value); }
        }

        public BindableCollection<NavigateurModel> Navigateurs
        {
            get { return this.GetValue(NavigateursProperty); }
            set { this.SetValue(NavigateursProperty, value); }
        }

        public EtatBoutonModel OffreElectroniqueBouton
        {
            get { return this.GetValue(OffreElectroniqueBoutonProperty); }
            set { this.SetValue(OffreElectroniqueBoutonProperty, value); }
        }

        public EtatBoutonModel OffrePapierBouton
        {
            get { return this.GetValue(OffrePapierBoutonProperty); }
            set { this.SetValue(OffrePapierBoutonProperty, value); }
        }

        /// <summary>
        /// Kept separate from the loading flag, so a URL value can be present while the flag is
        /// still true.
        /// </summary>
        public string UrlOutilVivaContact
        {
            get { return this.GetValue(UrlOutilVivaContactProperty); }
            set { this.SetValue(UrlOutilVivaContactProperty, value); }
        }

        public EtatBoutonModel VivaContactBouton
        {
            get { return this.GetValue(VivaContactBoutonProperty); }
            set { this.SetValue(VivaContactBoutonProperty, value); }
        }

        /// <summary>
        /// Same unchecked int as its definition. The setter accepts any value and passes it
        /// straight to SetValue.
        /// </summary>
        public int ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles
        {
            get { return this.GetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty); }
            set { this.SetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty, value); }
        }

        public bool ZoneDepotPiecesEstVisible
        {
            get { return this.GetValue(ZoneDepotPiecesEstVisibleProperty); }
            set { this.SetValue(ZoneDepotPiecesEstVisibleProperty, value); }
        }

        public int ZoneOffreActionEtapeSpecifiqueNombrePossibles
        {
            get { return this.GetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty); }
            set { this.SetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty, value); }
        }

        /// <summary>
        /// Read and written only through its definition. No other property here depends on it.
        /// </summary>
        public bool ZoneOffreEstVisible
        {
            get { return this.GetValue(ZoneOffreEstVisibleProperty); }
            set { this.SetValue(ZoneOffreEstVisibleProperty, value); }
        }

        #endregion
    }
}
