/*
 * Holds the state of the tunnel's fourth step: four button sub-models, a list of navigator models,
 * a tool URL with its loading flag and popup message, and a visibility flag plus a possibility
 * count for both the piece-deposit zone and the offer zone. Each property reads and writes through
 * a private static property definition of the model base, so other code reaches the values only
 * through the properties. The button properties hold EtatBoutonModel references: changing a
 * button's own fields is a set on that button, while swapping the whole button is a set on this
 * model.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.ModeTunnel
{
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// Le modèle de la vue du mode tunnel (cf. <see cref="ModeTunnelEtape4ViewModel"/>).
    /// </summary>
    public class SEModeTunnelEtape4Model : ModelAbstractBase
    {
        /// <summary>
        /// The definitions are private here, unlike the public ones of the step-two model; button
        /// definitions name their lambda parameter m and the others x, which makes no difference.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> DematClientBoutonProperty =
            Property<SEModeTunnelEtape4Model, EtatBoutonModel>(m => m.DematClientBouton);

        /// <summary>
        /// Propriété définissant si la vue est en cours de chargement de
        /// l'iframe (pour afficher le loader correspondant).
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstEnCoursChargementUrlOutilVivaContactProperty =
            Property<SEModeTunnelEtape4Model, bool>(x => x.EstEnCoursChargementUrlOutilVivaContact);

        /// <summary>
        /// Stores the collection reference only: adding to or removing from the collection goes
        /// through the collection itself, and only assigning a new collection goes through
        /// SetValue.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty =
            Property<SEModeTunnelEtape4Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);

        /// <summary>
        /// The offer buttons are separate EtatBoutonModel instances, so each one has its own
        /// EstActif, EstVisible, PictoCode and Texte.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> OffreElectroniqueBoutonProperty =
            Property<SEModeTunnelEtape4Model, EtatBoutonModel>(m => m.OffreElectroniqueBouton);

        private static readonly IPropertyDefinition<EtatBoutonModel> OffrePapierBoutonProperty =
            Property<SEModeTunnelEtape4Model, EtatBoutonModel>(m => m.OffrePapierBouton);

        /// <summary>
        /// propriété définissant l'url de l'outil VivaContact.
        /// </summary>
        private static readonly IPropertyDefinition<string> UrlOutilVivaContactProperty =
            Property<SEModeTunnelEtape4Model, string>(x => x.UrlOutilVivaContact);

        /// <summary>
        /// Le message d'erreur à afficher dans la popup qui contient les informations sur le lien Viva contact.
        /// </summary>
        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupVivaContactProperty =
            Property<SEModeTunnelEtape4Model, string>(x => x.MessageToDisplayInPopupVivaContact);

        /// <summary>
        /// Le bouton pour le CR VivaContact.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> VivaContactBoutonProperty =
            Property<SEModeTunnelEtape4Model, EtatBoutonModel>(m => m.VivaContactBouton);

        /// <summary>
        /// Le nombre de possibilité (zone de dépot de pièces + action spécifique à l'étape).
        /// </summary>
        private static readonly IPropertyDefinition<int> ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty =
            Property<SEModeTunnelEtape4Model, int>(x => x.ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles);

        /// <summary>
        /// The zone's visibility is stored apart from its possibility count, and nothing in this
        /// model derives one from the other.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ZoneDepotPiecesEstVisibleProperty =
            Property<SEModeTunnelEtape4Model, bool>(x => x.ZoneDepotPiecesEstVisible);

        /// <summary>
        /// Le nombre de possibilité (zone Offre + action spécifique à l'étape).
        /// </summary>
        private static readonly IPropertyDefinition<int> ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty =
            Property<SEModeTunnelEtape4Model, int>(x => x.ZoneOffreActionEtapeSpecifiqueNombrePossibles);

        /// <summary>
        /// Offer-zone visibility flag, independent of ZoneOffreActionEtapeSpecifiqueNombrePossibles
        /// in the same way.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ZoneOffreEstVisibleProperty =
            Property<SEModeTunnelEtape4Model, bool>(x => x.ZoneOffreEstVisible);

        /// <summary>
        /// Initialise une instance de la classe <see cref="SEModeTunnelEtape4Model"/>.
        /// </summary>
        public SEModeTunnelEtape4Model()
        {
        }

        /// <summary>
        /// The constructor creates no EtatBoutonModel, so the code that sets up the step has to
        /// supply each button instance before its fields are used.
        /// </summary>
        public EtatBoutonModel DematClientBouton
        {
            get
            {
                return GetValue(DematClientBoutonProperty);
            }

            set
            {
                SetValue(DematClientBoutonProperty, value);
            }
        }

        public bool EstEnCoursChargementUrlOutilVivaContact
        {
            get
            {
                return GetValue(EstEnCoursChargementUrlOutilVivaContactProperty);
            }

            set
            {
                SetValue(EstEnCoursChargementUrlOutilVivaContactProperty, value);
            }
        }

        /// <summary>
        /// Same property name and type as the step-three model's Navigateurs, but backed by this
        /// class's own private definition.
        /// </summary>
        public BindableCollection<NavigateurModel> Navigateurs
        {
            get
            {
                return GetValue(NavigateursProperty);
            }

            set
            {
                SetValue(NavigateursProperty, value);
            }
        }

        public EtatBoutonModel OffreElectroniqueBouton
        {
            get
            {
                return GetValue(OffreElectroniqueBoutonProperty);
            }

            set
            {
                SetValue(OffreElectroniqueBoutonProperty, value);
            }
        }

        public EtatBoutonModel OffrePapierBouton
        {
            get
            {
                return GetValue(OffrePapierBoutonProperty);
            }

            set
            {
                SetValue(OffrePapierBoutonProperty, value);
            }
        }

        /// <summary>
        /// A plain string that is stored as given; the loading flag and the popup message are
        /// separate properties, set independently of this one.
        /// </summary>
        public string UrlOutilVivaContact
        {
            get
            {
                return GetValue(UrlOutilVivaContactProperty);
            }

            set
            {
                SetValue(UrlOutilVivaContactProperty, value);
            }
        }

        public string MessageToDisplayInPopupVivaContact
        {
            get
            {
                return GetValue(MessageToDisplayInPopupVivaContactProperty);
            }

            set
            {
                SetValue(MessageToDisplayInPopupVivaContactProperty, value);
            }
        }

        public EtatBoutonModel VivaContactBouton
        {
            get
            {
                return GetValue(VivaContactBoutonProperty);
            }

            set
            {
                SetValue(VivaContactBoutonProperty, value);
            }
        }

        /// <summary>
        /// A plain int with no range check, so zero or negative values are stored as given.
        /// </summary>
        public int ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles
        {
            get
            {
                return GetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty);
            }

            set
            {
                SetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty, value);
            }
        }

        public bool ZoneDepotPiecesEstVisible
        {
            get
            {
                return GetValue(ZoneDepotPiecesEstVisibleProperty);
            }

            set
            {
                SetValue(ZoneDepotPiecesEstVisibleProperty, value);
            }
        }

        /// <summary>
        /// Counts the offer zone plus the step's specific action, with no range check, in the same
        /// way as the piece-deposit count.
        /// </summary>
        public int ZoneOffreActionEtapeSpecifiqueNombrePossibles
        {
            get
            {
                return GetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty);
            }

            set
            {
                SetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty, value);
            }
        }

        public bool ZoneOffreEstVisible
        {
            get
            {
                return GetValue(ZoneOffreEstVisibleProperty);
            }

            set
            {
                SetValue(ZoneOffreEstVisibleProperty, value);
            }
        }
    }
}
