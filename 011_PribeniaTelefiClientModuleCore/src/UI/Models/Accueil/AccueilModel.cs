/*
 * Holds the state behind the home screen. That state is two bindable message collections, one
 * model object for each dossier-assembly mode, the active mode held through the
 * IMontageDossierMode interface, and a recto-verso flag. Each public property has a matching
 * static IPropertyDefinition, built by ModelBase.Property from a lambda that selects that same
 * property. Each getter and setter calls the base class's GetValue or SetValue with that
 * definition, so the values live in the base class and no backing fields exist here.
 * AccueilModeCanalModel derives from this class and adds nothing.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Module.Core.Objects;
    using Pribenia.Telefi.Client.Module.Core.Services;
    using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;

    /// <summary>
    /// Classe permettant de stocker les donneés du modele <see cref="AccueilHostViewModel"/>
    /// </summary>
    public class AccueilModel : ModelAbstractBase
    {
        #region Static Fields

        /// <summary>Défini la propriété <see cref="MessagesMarketing"/>.</summary>
        private static readonly IPropertyDefinition<BindableCollection<MessageMarketing>> MessagesMarketingProperty =
            ModelBase.Property<AccueilModel, BindableCollection<MessageMarketing>>((x) => x.MessagesMarketing, () => new BindableCollection<MessageMarketing>());

        /// <summary>Défini la propriété <see cref="Messages"/>.</summary>
        private static readonly IPropertyDefinition<BindableCollection<MessageAccueil>> MessagesProperty =
            ModelBase.Property<AccueilModel, BindableCollection<MessageAccueil>>((x) => x.Messages, () => new BindableCollection<MessageAccueil>());

        /// <summary>Défini la propriété <see cref="MontageDossierEnModeAnonyme"/>.</summary>
        private static readonly IPropertyDefinition<MontageDossierEnModeAnonymeModel> MontageDossierEnModeAnonymeProperty =
            ModelBase.Property<AccueilModel, MontageDossierEnModeAnonymeModel>((x) => x.MontageDossierEnModeAnonyme);

        /// <summary>Défini la propriété <see cref="MontageDossierEnModeConcession"/>.</summary>
        private static readonly IPropertyDefinition<MontageDossierEnModeConcessionModel> MontageDossierEnModeConcessionProperty =
            ModelBase.Property<AccueilModel, MontageDossierEnModeConcessionModel>((x) => x.MontageDossierEnModeConcession);

        /// <summary>Défini la propriété "MontageDossierEnModePourLeCompteDe".</summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDeModel> MontageDossierEnModePourLeCompteDeProperty =
            ModelBase.Property<AccueilModel, MontageDossierEnModePourLeCompteDeModel>((x) => x.MontageDossierEnModePourLeCompteDe);

        /// <summary>Défini la propriété "MontageDossierEnModePourLeCompteDUnCanalAcquisition".</summary>
        private static readonly IPropertyDefinition<MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel> MontageDossierEnModePourLeCompteDUnCanalAcquisitionProperty =
            ModelBase.Property<AccueilModel, MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel>((x) => x.MontageDossierEnModePourLeCompteDUnCanalAcquisition);

        /// <summary>Défini la propriété "MontageDossierModeEnCours".</summary>
        private static readonly IPropertyDefinition<IMontageDossierMode> MontageDossierModeEnCoursProperty =
            ModelBase.Property<AccueilModel, IMontageDossierMode>((x) => x.MontageDossierModeEnCours);
        #endregion

        #region Public Properties

        /// <summary>
        /// Permet la gestion du bandeau Marketing
        /// </summary>
        public BindableCollection<MessageMarketing> MessagesMarketing
        {
            // MessagesMarketingProperty's definition passes a factory that builds a new
            // BindableCollection, so the bandeau has a collection to read before anything is
            // assigned. The four mode properties, the current mode and EstRectoVerso pass no
            // factory.
            get
            {
                return this.GetValue(MessagesMarketingProperty);
            }

            // Assigning swaps the whole instance stored under MessagesMarketingProperty. Any
            // holder of the earlier collection keeps pointing at the old instance and does not see
            // the new one.
            set
            {
                this.SetValue(MessagesMarketingProperty, value);
            }
        }

        /// <summary>
        /// Permet la gestion des messages d'information
        /// </summary>
        public BindableCollection<MessageAccueil> Messages
        {
            // This follows the same pattern as MessagesMarketing. MessagesProperty also supplies a
            // factory for a new BindableCollection, so the information-message list starts as a
            // collection rather than as no value.
            get
            {
                return this.GetValue(MessagesProperty);
            }

            set
            {
                this.SetValue(MessagesProperty, value);
            }
        }

        /// <summary>
        /// Définit le montage dossier en mode anonyme.
        /// </summary>
        public MontageDossierEnModeAnonymeModel MontageDossierEnModeAnonyme
        {
            // The anonymous-mode model is read from the store keyed by its own definition, which
            // has no default factory.
            get
            {
                return this.GetValue(MontageDossierEnModeAnonymeProperty);
            }

            // This setter writes only to MontageDossierEnModeAnonymeProperty. Nothing in it
            // touches MontageDossierModeEnCours, so storing a mode model does not make it the
            // current mode.
            set
            {
                this.SetValue(MontageDossierEnModeAnonymeProperty, value);
            }
        }

        /// <summary>
        /// Définit le montage dossier en mode concession.
        /// </summary>
        public MontageDossierEnModeConcessionModel MontageDossierEnModeConcession
        {
            // The concession-mode model is stored under its own definition, separate from the
            // other three mode entries.
            get
            {
                return this.GetValue(MontageDossierEnModeConcessionProperty);
            }

            set
            {
                this.SetValue(MontageDossierEnModeConcessionProperty, value);
            }
        }

        /// <summary>
        /// Définit le montage dossier en mode pour le compte de.
        /// </summary>
        public MontageDossierEnModePourLeCompteDeModel MontageDossierEnModePourLeCompteDe
        {
            get
            {
                return this.GetValue(MontageDossierEnModePourLeCompteDeProperty);
            }

            // Like the other mode setters, this stores the value under its own definition only and
            // leaves MontageDossierModeEnCours unchanged.
            set
            {
                this.SetValue(MontageDossierEnModePourLeCompteDeProperty, value);
            }
        }

        /// <summary>
        /// Définit le montage dossier en mode pour le compte d'un canal acquisition.
        /// </summary>
        public MontageDossierEnModePourLeCompteDUnCanalAcquisitionModel MontageDossierEnModePourLeCompteDUnCanalAcquisition
        {
            // The property type is the concrete canal-acquisition model, so only that type or a
            // subclass can be assigned here. MontageDossierModeEnCours, by contrast, accepts any
            // IMontageDossierMode.
            get
            {
                return this.GetValue(MontageDossierEnModePourLeCompteDUnCanalAcquisitionProperty);
            }

            set
            {
                this.SetValue(MontageDossierEnModePourLeCompteDUnCanalAcquisitionProperty, value);
            }
        }

        /// <summary>
        /// Obtient le mode actuel du montage du dossier.
        /// </summary>
        public IMontageDossierMode MontageDossierModeEnCours
        {
            // Typed as the IMontageDossierMode interface, this property can hold any implementing
            // object. No code in this class ties its value to the four per-mode properties above.
            get
            {
                return this.GetValue(MontageDossierModeEnCoursProperty);
            }

            // The setter neither checks nor updates the four per-mode properties, so keeping this
            // value consistent with them falls to the caller.
            set
            {
                this.SetValue(MontageDossierModeEnCoursProperty, value);
            }
        }

        #endregion
        
        /// <summary>Défini la propriété "EstRectoVerso".</summary>
        private static readonly IPropertyDefinition<bool> EstRectoVersoProperty =
            ModelBase.Property<AccueilModel, bool>((x) => x.EstRectoVerso);

        /// <summary>
        /// Est le recto verso.
        /// </summary>
        public bool EstRectoVerso
        {
            // EstRectoVersoProperty is declared after the other members. As a static readonly
            // initializer it is still set when the type is initialized, before any instance reads
            // it.
            get
            {
                return this.GetValue(EstRectoVersoProperty);
            }

            set
            {
                this.SetValue(EstRectoVersoProperty, value);
            }
        }
    }
}
