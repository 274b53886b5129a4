/*
 * Holds the view state of step 2 of a dossier transfer: the step code passed to the base class,
 * the EtatBoutonModel states of the OffrePapier, OffreElectronique, DematClient and VivaContact
 * buttons, visibility flags and action counts for the offer and deposit zones, and the VivaContact
 * tool URL with its loading flag and popup message. It also carries a list of NavigateurModel
 * entries. Every value goes through the base model's property store keyed by the static
 * definitions at the end; beyond handing its code to TransfertDossier02EtapeModelBase, the class
 * has no logic.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class TransfertDossier02Etape2Model : TransfertDossier02EtapeModelBase
    {
        /// <summary>
        /// The step code is fixed for this class and given to the base constructor, so every
        /// instance identifies as ETAPE_2; code that matches steps by this string must use the same
        /// value.
        /// </summary>
        private const string ETAPE_2_CODE = "ETAPE_2";
        public TransfertDossier02Etape2Model() : base(ETAPE_2_CODE)
        {
        }

        public string MessageToDisplayInPopupVivaContact
        {
            get { return GetValue(MessageToDisplayInPopupVivaContactProperty); }
            set { SetValue(MessageToDisplayInPopupVivaContactProperty, value); }
        }
        public EtatBoutonModel DematClientBouton
        {
            get { return GetValue(DematClientBoutonProperty); }
            set { SetValue(DematClientBoutonProperty, value); }
        }

        /// <summary>
        /// Kept separate from UrlOutilVivaContact: nothing here sets or clears it alongside the
        /// URL, so outside code must keep the two in step.
        /// </summary>
        public bool EstEnCoursChargementUrlOutilVivaContact
        {
            get { return GetValue(EstEnCoursChargementUrlOutilVivaContactProperty); }
            set { SetValue(EstEnCoursChargementUrlOutilVivaContactProperty, value); }
        }

        public BindableCollection<NavigateurModel> Navigateurs
        {
            get { return GetValue(NavigateursProperty); }
            set { SetValue(NavigateursProperty, value); }
        }

        public EtatBoutonModel OffreElectroniqueBouton
        {
            get { return GetValue(OffreElectroniqueBoutonProperty); }
            set { SetValue(OffreElectroniqueBoutonProperty, value); }
        }

        public EtatBoutonModel OffrePapierBouton
        {
            get { return GetValue(OffrePapierBoutonProperty); }
            set { SetValue(OffrePapierBoutonProperty, value); }
        }

        public string UrlOutilVivaContact
        {
            get { return GetValue(UrlOutilVivaContactProperty); }
            set { SetValue(UrlOutilVivaContactProperty, value); }
        }

        public EtatBoutonModel VivaContactBouton
        {
            get { return GetValue(VivaContactBoutonProperty); }
            set { SetValue(VivaContactBoutonProperty, value); }
        }

        /// <summary>
        /// These counts are plain ints with no range check here, so any value, zero or negative
        /// included, is stored as given; the visibility flags beside them are independent and not
        /// derived from the counts.
        /// </summary>
        public int ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles
        {
            get { return GetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty); }
            set { SetValue(ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty, value); }
        }

        public bool ZoneDepotPiecesEstVisible
        {
            get { return GetValue(ZoneDepotPiecesEstVisibleProperty); }
            set { SetValue(ZoneDepotPiecesEstVisibleProperty, value); }
        }

        public int ZoneOffreActionEtapeSpecifiqueNombrePossibles
        {
            get { return GetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty); }
            set { SetValue(ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty, value); }
        }

        public bool ZoneOffreEstVisible
        {
            get { return GetValue(ZoneOffreEstVisibleProperty); }
            set { SetValue(ZoneOffreEstVisibleProperty, value); }
        }

        /// <summary>
        /// The definitions are listed in a different order from the properties, which does no harm:
        /// each is set once when the type is initialised and none depends on another. Each lambda
        /// must name the property whose accessors use that definition; mixing the m and x parameter
        /// names has no effect.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> DematClientBoutonProperty = Property<TransfertDossier02Etape2Model, EtatBoutonModel>(m => m.DematClientBouton);
        private static readonly IPropertyDefinition<bool> EstEnCoursChargementUrlOutilVivaContactProperty = Property<TransfertDossier02Etape2Model, bool>(x => x.EstEnCoursChargementUrlOutilVivaContact);
        private static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty = Property<TransfertDossier02Etape2Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);
        private static readonly IPropertyDefinition<EtatBoutonModel> OffreElectroniqueBoutonProperty = Property<TransfertDossier02Etape2Model, EtatBoutonModel>(m => m.OffreElectroniqueBouton);
        private static readonly IPropertyDefinition<EtatBoutonModel> OffrePapierBoutonProperty = Property<TransfertDossier02Etape2Model, EtatBoutonModel>(m => m.OffrePapierBouton);
        private static readonly IPropertyDefinition<string> UrlOutilVivaContactProperty = Property<TransfertDossier02Etape2Model, string>(x => x.UrlOutilVivaContact);
        private static readonly IPropertyDefinition<EtatBoutonModel> VivaContactBoutonProperty = Property<TransfertDossier02Etape2Model, EtatBoutonModel>(m => m.VivaContactBouton);
        private static readonly IPropertyDefinition<int> ZoneDepotPiecesActionEtapeSpecifiqueNombrePossiblesProperty = Property<TransfertDossier02Etape2Model, int>(x => x.ZoneDepotPiecesActionEtapeSpecifiqueNombrePossibles);
        private static readonly IPropertyDefinition<bool> ZoneDepotPiecesEstVisibleProperty = Property<TransfertDossier02Etape2Model, bool>(x => x.ZoneDepotPiecesEstVisible);
        private static readonly IPropertyDefinition<int> ZoneOffreActionEtapeSpecifiqueNombrePossiblesProperty = Property<TransfertDossier02Etape2Model, int>(x => x.ZoneOffreActionEtapeSpecifiqueNombrePossibles);
        private static readonly IPropertyDefinition<bool> ZoneOffreEstVisibleProperty = Property<TransfertDossier02Etape2Model, bool>(x => x.ZoneOffreEstVisible);
        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupVivaContactProperty = Property<TransfertDossier02Etape2Model, string>(x => x.MessageToDisplayInPopupVivaContact);
    }
}
