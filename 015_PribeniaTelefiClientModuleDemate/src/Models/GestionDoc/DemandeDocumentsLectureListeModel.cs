/*
 * Holds the bindable state of a document list with two buttons, a URL and its loading flag, a
 * collection of NavigateurModel and the supporting-documents model. The static property
 * definitions come after the properties. Static initializers run before any instance exists, so
 * this order has no effect on the getters and setters.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class DemandeDocumentsLectureListeModel : ModelAbstractBase
    {
        public EtatBoutonModel BoutonOuvrirPopupVivaContact
        {
            get => GetValue(BoutonOuvrirPopupVivaContactProperty);
            set => SetValue(BoutonOuvrirPopupVivaContactProperty, value);
        }

        public EtatBoutonModel BoutonTelechargerJustificatifs
        {
            get => GetValue(BoutonTelechargerJustificatifsProperty);
            set => SetValue(BoutonTelechargerJustificatifsProperty, value);
        }

        /// <summary>
        /// Kept beside UrlOutilVivaContact but not tied to it. Nothing in this class sets the flag
        /// when the URL changes, so the code that loads the URL has to raise and clear it.
        /// </summary>
        public bool EstEnCoursChargementUrlOutilVivaContact
        {
            get => GetValue(EstEnCoursChargementUrlOutilVivaContactProperty);
            set => SetValue(EstEnCoursChargementUrlOutilVivaContactProperty, value);
        }

        public bool EstVisible
        {
            get => GetValue(EstVisibleProperty);
            set => SetValue(EstVisibleProperty, value);
        }

        /// <summary>
        /// BindableCollection comes from Caliburn.PresentationFramework. Assigning a new collection
        /// goes through SetValue, while adding or removing items changes the current instance in
        /// place.
        /// </summary>
        public BindableCollection<NavigateurModel> Navigateurs
        {
            get => GetValue(NavigateursProperty);
            set => SetValue(NavigateursProperty, value);
        }

        public DemandeDocumentPiecesJustificativesModel PiecesJustificatives
        {
            get => GetValue(PiecesJustificativesProperty);
            set => SetValue(PiecesJustificativesProperty, value);
        }

        /// <summary>
        /// A plain string with no check here, so null or empty values are stored as given.
        /// </summary>
        public string UrlOutilVivaContact
        {
            get => GetValue(UrlOutilVivaContactProperty);
            set => SetValue(UrlOutilVivaContactProperty, value);
        }

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonOuvrirPopupVivaContactProperty =
            Property<DemandeDocumentsLectureListeModel, EtatBoutonModel>(x => x.BoutonOuvrirPopupVivaContact);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonTelechargerJustificatifsProperty =
            Property<DemandeDocumentsLectureListeModel, EtatBoutonModel>(x => x.BoutonTelechargerJustificatifs);

        private static readonly IPropertyDefinition<bool> EstEnCoursChargementUrlOutilVivaContactProperty =
            Property<DemandeDocumentsLectureListeModel, bool>(x => x.EstEnCoursChargementUrlOutilVivaContact);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty =
            Property<DemandeDocumentsLectureListeModel, bool>(x => x.EstVisible);

        /// <summary>
        /// The generic type of this definition must match the property's collection type exactly,
        /// or the getter and setter would not compile against it.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty =
            Property<DemandeDocumentsLectureListeModel, BindableCollection<NavigateurModel>>(x => x.Navigateurs);

        private static readonly IPropertyDefinition<DemandeDocumentPiecesJustificativesModel> PiecesJustificativesProperty =
            Property<DemandeDocumentsLectureListeModel, DemandeDocumentPiecesJustificativesModel>(x => x.PiecesJustificatives);

        private static readonly IPropertyDefinition<string> UrlOutilVivaContactProperty =
            Property<DemandeDocumentsLectureListeModel, string>(x => x.UrlOutilVivaContact);
    }
}
