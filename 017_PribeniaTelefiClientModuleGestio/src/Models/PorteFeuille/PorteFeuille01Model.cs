/*
 * Holds the state of a portfolio screen as Caliburn ModelFramework properties. Each public
 * property reads and writes through a static IPropertyDefinition, registered once for the class
 * with Property<PorteFeuille01Model, T>, so the values live in the store of ModelAbstractBase
 * rather than in instance fields. The class has no methods of its own and sets none of its values.
 * Mode flags, sub-models for the agency, contributor, multi-site and search panels, URLs and popup
 * messages are all assigned from outside and read back through the getters. No property is derived
 * from another, and the class keeps no consistency or order between them.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Models;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Model pour le porteFeuille 01
    /// </summary>
    public class PorteFeuille01Model : ModelAbstractBase
    {
        /// <summary>
        /// ActionsPossibles is the only definition given a factory delegate, so its value can come
        /// from new ActionsPossiblesModel() instead of null. Every other definition passes no
        /// factory and falls back to the framework's default for its type.
        /// </summary>
        private static readonly IPropertyDefinition<ActionsPossiblesModel> ActionsPossiblesProperty = Property<PorteFeuille01Model, ActionsPossiblesModel>(x => x.ActionsPossibles, () => new ActionsPossiblesModel());

        /// <summary>
        /// Busy flag for loading UrlOutilVivaContact. It is stored apart from the URL, so setting
        /// or clearing the URL does not change it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstEnCoursChargementUrlOutilVivaContactProperty = Property<PorteFeuille01Model, bool>(x => x.EstEnCoursChargementUrlOutilVivaContact);

        /// <summary>
        /// The three mode flags at this line and the two below are independent booleans. Nothing in
        /// this class stops more than one of them from being true at once, or all of them from
        /// being false.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstEnModeAgenceProperty = Property<PorteFeuille01Model, bool>(x => x.EstEnModeAgence);

        private static readonly IPropertyDefinition<bool> EstEnModeConcessionMultiSiteProperty = Property<PorteFeuille01Model, bool>(x => x.EstEnModeConcessionMultiSite);

        private static readonly IPropertyDefinition<bool> EstEnModeConcessionProperty = Property<PorteFeuille01Model, bool>(x => x.EstEnModeConcession);

        /// <summary>
        /// This popup text and the one below are plain strings with no factory, so they stay null
        /// until assigned.
        /// </summary>
        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupDauProperty = Property<PorteFeuille01Model, string>(x => x.MessageToDisplayInPopupDau);

        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupVivaContactProperty = Property<PorteFeuille01Model, string>(x => x.MessageToDisplayInPopupVivaContact);

        /// <summary>
        /// No factory is supplied here, so Navigateurs may be null until a collection is assigned.
        /// Code that adds items must first assign a BindableCollection.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<NavigateurModel>> NavigateursProperty = Property<PorteFeuille01Model, BindableCollection<NavigateurModel>>(x => x.Navigateurs);

        /// <summary>
        /// The count is a separate stored int, not computed from ActionsPossibles. Whatever sets
        /// one of them must also set the other, or the two can disagree.
        /// </summary>
        private static readonly IPropertyDefinition<int> NbActionsPossibleProperty = Property<PorteFeuille01Model, int>(x => x.NbActionsPossible);

        private static readonly IPropertyDefinition<PorteFeuilleAgence> PorteFeuilleAgenceProperty = Property<PorteFeuille01Model, PorteFeuilleAgence>(x => x.PorteFeuilleAgence);

        private static readonly IPropertyDefinition<PorteFeuilleApporteurMultiSite> PorteFeuilleApporteurMultiSiteProperty = Property<PorteFeuille01Model, PorteFeuilleApporteurMultiSite>(x => x.PorteFeuilleApporteurMultiSite);

        private static readonly IPropertyDefinition<PorteFeuilleApporteur> PorteFeuilleApporteurProperty = Property<PorteFeuille01Model, PorteFeuilleApporteur>(x => x.PorteFeuilleApporteur);

        private static readonly IPropertyDefinition<PorteFeuilleRechercheAffaire> PorteFeuilleRechercheAffaireProperty = Property<PorteFeuille01Model, PorteFeuilleRechercheAffaire>(x => x.PorteFeuilleRechercheAffaire);

        /// <summary>
        /// The field name is shorter than the property it backs. The lambda x =&gt;
        /// x.PorteFeuilleRechercheAnterioriteTiersGestionnaire, not the field name, decides which
        /// property this definition describes.
        /// </summary>
        private static readonly IPropertyDefinition<PorteFeuilleRechercheAnterioriteTiersGestionnaireModel> PorteFeuilleRechercheGestionnaireProperty = Property<PorteFeuille01Model, PorteFeuilleRechercheAnterioriteTiersGestionnaireModel>(x => x.PorteFeuilleRechercheAnterioriteTiersGestionnaire);

        /// <summary>
        /// TarificationId is a long with no factory, so it reads as 0 until assigned.
        /// </summary>
        private static readonly IPropertyDefinition<long> TarificationIdProperty = Property<PorteFeuille01Model, long>(x => x.TarificationId);

        /// <summary>
        /// UrlDau is paired with MessageToDisplayInPopupDau in the same way that
        /// UrlOutilVivaContact is paired with its message. The two values are stored separately and
        /// never checked against each other here.
        /// </summary>
        private static readonly IPropertyDefinition<string> UrlDauProperty = Property<PorteFeuille01Model, string>(x => x.UrlDau);

        private static readonly IPropertyDefinition<string> UrlOutilVivaContactProperty = Property<PorteFeuille01Model, string>(x => x.UrlOutilVivaContact);

        private static readonly IPropertyDefinition<bool> ActiveIconeMandatSepaAbsentProperty = Property<PorteFeuille01Model, bool>(x => x.ActiveIconeMandatSepaAbsent);

        /// <summary>
        /// The getter can return the instance built by the factory in ActionsPossiblesProperty.
        /// Assigning null through the setter replaces that instance.
        /// </summary>
        public ActionsPossiblesModel ActionsPossibles
        {
            get { return GetValue(ActionsPossiblesProperty); }
            set { SetValue(ActionsPossiblesProperty, value); }
        }

        public bool EstEnCoursChargementUrlOutilVivaContact
        {
            get { return GetValue(EstEnCoursChargementUrlOutilVivaContactProperty); }
            set { SetValue(EstEnCoursChargementUrlOutilVivaContactProperty, value); }
        }

        public bool EstEnModeAgence
        {
            get { return GetValue(EstEnModeAgenceProperty); }
            set { SetValue(EstEnModeAgenceProperty, value); }
        }

        public bool EstEnModeConcession
        {
            get { return GetValue(EstEnModeConcessionProperty); }
            set { SetValue(EstEnModeConcessionProperty, value); }
        }

        public bool EstEnModeConcessionMultiSite
        {
            get { return GetValue(EstEnModeConcessionMultiSiteProperty); }
            set { SetValue(EstEnModeConcessionMultiSiteProperty, value); }
        }

        public string MessageToDisplayInPopupDau
        {
            get { return GetValue(MessageToDisplayInPopupDauProperty); }
            set { SetValue(MessageToDisplayInPopupDauProperty, value); }
        }

        public string MessageToDisplayInPopupVivaContact
        {
            get { return GetValue(MessageToDisplayInPopupVivaContactProperty); }
            set { SetValue(MessageToDisplayInPopupVivaContactProperty, value); }
        }

        public BindableCollection<NavigateurModel> Navigateurs
        {
            get { return GetValue(NavigateursProperty); }
            set { SetValue(NavigateursProperty, value); }
        }

        /// <summary>
        /// The value reflects only what was last written through the setter. A change to
        /// ActionsPossibles does not update it.
        /// </summary>
        public int NbActionsPossible
        {
            get { return GetValue(NbActionsPossibleProperty); }
            set { SetValue(NbActionsPossibleProperty, value); }
        }

        public PorteFeuilleAgence PorteFeuilleAgence
        {
            get { return GetValue(PorteFeuilleAgenceProperty); }
            set { SetValue(PorteFeuilleAgenceProperty, value); }
        }

        public PorteFeuilleApporteur PorteFeuilleApporteur
        {
            get { return GetValue(PorteFeuilleApporteurProperty); }
            set { SetValue(PorteFeuilleApporteurProperty, value); }
        }

        public PorteFeuilleApporteurMultiSite PorteFeuilleApporteurMultiSite
        {
            get { return GetValue(PorteFeuilleApporteurMultiSiteProperty); }
            set { SetValue(PorteFeuilleApporteurMultiSiteProperty, value); }
        }

        public PorteFeuilleRechercheAffaire PorteFeuilleRechercheAffaire
        {
            get { return GetValue(PorteFeuilleRechercheAffaireProperty); }
            set { SetValue(PorteFeuilleRechercheAffaireProperty, value); }
        }

        /// <summary>
        /// This property goes through PorteFeuilleRechercheGestionnaireProperty, whose name does
        /// not follow the pattern of the other backing fields. Any rename must keep the getter, the
        /// setter and the definition's lambda in step.
        /// </summary>
        public PorteFeuilleRechercheAnterioriteTiersGestionnaireModel PorteFeuilleRechercheAnterioriteTiersGestionnaire
        {
            get { return GetValue(PorteFeuilleRechercheGestionnaireProperty); }
            set { SetValue(PorteFeuilleRechercheGestionnaireProperty, value); }
        }

        public long TarificationId
        {
            get { return GetValue(TarificationIdProperty); }
            set { SetValue(TarificationIdProperty, value); }
        }

        public string UrlDau
        {
            get { return GetValue(UrlDauProperty); }
            set { SetValue(UrlDauProperty, value); }
        }

        public string UrlOutilVivaContact
        {
            get { return GetValue(UrlOutilVivaContactProperty); }
            set { SetValue(UrlOutilVivaContactProperty, value); }
        }

        /// <summary>
        /// Méthode permettant de savoir si lon doit afficher l'icone d'information d'absence du mandat sepa.
        /// </summary>
        public bool ActiveIconeMandatSepaAbsent
        {
            // The value is stored as set by outside code and is not worked out from other
            // portfolio properties in this class.
            get { return GetValue(ActiveIconeMandatSepaAbsentProperty); }
            set { SetValue(ActiveIconeMandatSepaAbsentProperty, value); }
        }
    }
}
