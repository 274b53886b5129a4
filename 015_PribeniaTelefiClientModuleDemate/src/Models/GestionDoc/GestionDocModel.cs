/*
 * Gathers the sub-models of the document management screen, one per tab, together with the current
 * and previous tab index and a refresh flag. The current index drives eight read-only Onglet
 * flags, each true for exactly one index from 0 to 7, so a view can bind each tab's activity to a
 * bool instead of comparing numbers. These flags have no setter and store nothing, so the
 * TabIndexCourant setter raises a change notification for all of them whenever the index is
 * written.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;

    public class GestionDocModel : ModelAbstractBase
    {
        /// <summary>
        /// The descriptor for DemandeDocumentsLectureListeModel is named without the Model suffix,
        /// but it still describes that property because the lambda names it.
        /// </summary>
        private static readonly IPropertyDefinition<DemandeDocumentsGestionListeModel> DemandeDocumentsGestionListeModelProperty = ModelBase.Property<GestionDocModel, DemandeDocumentsGestionListeModel>(x => x.DemandeDocumentsGestionListeModel);
        private static readonly IPropertyDefinition<DemandeDocumentsLectureListeModel> DemandeDocumentsLectureListeProperty = ModelBase.Property<GestionDocModel, DemandeDocumentsLectureListeModel>(x => x.DemandeDocumentsLectureListeModel);
        /// <summary>
        /// Only stored. Neither this class nor the tab setter reads it, so the code that handles
        /// tab changes decides what to do with it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitRafrichirOngletsLorsDUnChangementDOngletProperty = ModelBase.Property<GestionDocModel, bool>(x => x.DoitRafrichirOngletsLorsDUnChangementDOnglet);
        private static readonly IPropertyDefinition<FilDiscussionModel> FilDiscussionModelProperty = ModelBase.Property<GestionDocModel, FilDiscussionModel>(x => x.FilDiscussionModel);
        private static readonly IPropertyDefinition<NotificationApporteurModel> NotificationApporteurModelProperty = ModelBase.Property<GestionDocModel, NotificationApporteurModel>(x => x.NotificationApporteurModel);
        private static readonly IPropertyDefinition<NotificationClientModel> NotificationClientModelProperty = ModelBase.Property<GestionDocModel, NotificationClientModel>(x => x.NotificationClientModel);
        private static readonly IPropertyDefinition<AccordModel> AccordModelProperty = ModelBase.Property<GestionDocModel, AccordModel>(x => x.AccordModel);
        private static readonly IPropertyDefinition<ArchivageRejetModel> ArchivageRejetModelProperty = ModelBase.Property<GestionDocModel, ArchivageRejetModel>(x => x.ArchivageRejetModel);
        private static readonly IPropertyDefinition<int> TabIndexCourantProperty = ModelBase.Property<GestionDocModel, int>(x => x.TabIndexCourant);
        private static readonly IPropertyDefinition<int> TabIndexPrecedentProperty = ModelBase.Property<GestionDocModel, int>(x => x.TabIndexPrecedent);

        public ArchivageRejetModel ArchivageRejetModel
        {
            get { return GetValue(ArchivageRejetModelProperty); }
            set { SetValue(ArchivageRejetModelProperty, value); }
        }

        public DemandeDocumentsGestionListeModel DemandeDocumentsGestionListeModel
        {
            get { return GetValue(DemandeDocumentsGestionListeModelProperty); }
            set { SetValue(DemandeDocumentsGestionListeModelProperty, value); }
        }

        public DemandeDocumentsLectureListeModel DemandeDocumentsLectureListeModel
        {
            get { return GetValue(DemandeDocumentsLectureListeProperty); }
            set { SetValue(DemandeDocumentsLectureListeProperty, value); }
        }

        public bool DoitRafrichirOngletsLorsDUnChangementDOnglet
        {
            get { return GetValue(DoitRafrichirOngletsLorsDUnChangementDOngletProperty); }
            set { SetValue(DoitRafrichirOngletsLorsDUnChangementDOngletProperty, value); }
        }

        public FilDiscussionModel FilDiscussionModel
        {
            get { return GetValue(FilDiscussionModelProperty); }
            set { SetValue(FilDiscussionModelProperty, value); }
        }

        public NotificationApporteurModel NotificationApporteurModel
        {
            get { return GetValue(NotificationApporteurModelProperty); }
            set { SetValue(NotificationApporteurModelProperty, value); }
        }

        public NotificationClientModel NotificationClientModel
        {
            get { return GetValue(NotificationClientModelProperty); }
            set { SetValue(NotificationClientModelProperty, value); }
        }

        public AccordModel AccordModel
        {
            get { return GetValue(AccordModelProperty); }
            set { SetValue(AccordModelProperty, value); }
        }

        /// <summary>
        /// Computed from TabIndexCourant == 7, the tab after the client notification (6).
        /// </summary>
        public bool OngletArchivageRejetActif
        {
            get { return TabIndexCourant == 7; }
        }

        /// <summary>
        /// These flags map indices as follows: 0 Controle, 1 DemandeDocumentGestionListe, 2 Accord,
        /// 3 DemandeDocumentLectureListe, 4 FilDiscussion, 5 NotificationApporteur, 6
        /// NotificationClient, 7 ArchivageRejet. An index outside 0 to 7, such as -1, leaves every
        /// flag false.
        /// </summary>
        public bool OngletControleActif
        {
            get { return TabIndexCourant == 0; }
        }

        public bool OngletDemandeDocumentGestionListeActif
        {
            get { return TabIndexCourant == 1; }
        }

        public bool OngletAccordActif
        {
            get { return TabIndexCourant == 2; }
        }

        public bool OngletDemandeDocumentLectureListeActif
        {
            get { return TabIndexCourant == 3; }
        }

        public bool OngletFilDiscussionActif
        {
            get { return TabIndexCourant == 4; }
        }

        public bool OngletNotificationApporteurActif
        {
            get { return TabIndexCourant == 5; }
        }

        /// <summary>
        /// Computed from TabIndexCourant == 6.
        /// </summary>
        public bool OngletNotificationClientActif
        {
            get { return TabIndexCourant == 6; }
        }

        /// <summary>
        /// The setter stores the value first and only then notifies, so a binding that re-reads a
        /// flag in response sees the new index. For example, writing 4 makes
        /// OngletFilDiscussionActif true and the other seven false, and all eight notifications are
        /// raised even if the index was already 4. Adding a tab means adding both a flag getter and
        /// a matching notification here, or that tab's binding will not update.
        /// </summary>
        public int TabIndexCourant
        {
            get { return GetValue(TabIndexCourantProperty); }
            set
            {
                SetValue(TabIndexCourantProperty, value);
                NotifyOfPropertyChange(() => OngletControleActif);
                NotifyOfPropertyChange(() => OngletDemandeDocumentGestionListeActif);
                NotifyOfPropertyChange(() => OngletAccordActif);
                NotifyOfPropertyChange(() => OngletDemandeDocumentLectureListeActif);
                NotifyOfPropertyChange(() => OngletFilDiscussionActif);
                NotifyOfPropertyChange(() => OngletNotificationApporteurActif);       
                NotifyOfPropertyChange(() => OngletNotificationClientActif);
                NotifyOfPropertyChange(() => OngletArchivageRejetActif);
            }
        }

        /// <summary>
        /// The TabIndexCourant setter does not update this value. Callers that need the previous
        /// tab must copy TabIndexCourant here before writing a new index.
        /// </summary>
        public int TabIndexPrecedent
        {
            get { return GetValue(TabIndexPrecedentProperty); }
            set { SetValue(TabIndexPrecedentProperty, value); }
        }
    }
}
