using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle GestionEvenements
    /// </summary>
    public class GestionEvenementsModel : ModelAbstractBase
    {
        #region Constantes

        /// <summary>
        /// Id de l'événement historique sélectionné
        /// </summary>
        private static readonly IPropertyDefinition<string> EvenementHistoIdSelectionneProperty =
            Property<GestionEvenementsModel, string>(x => x.EvenementHistoIdSelectionne);

        /// <summary>
        /// Liste des événements du dossier
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<EvenementHistoModel>> EvenementsHistoProperty =
            Property<GestionEvenementsModel, BindableCollection<EvenementHistoModel>>(x => x.EvenementsHisto);

        /// <summary>
        /// Liste des événements existants
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<EvenementModel>> EvenementsProperty =
           Property<GestionEvenementsModel, BindableCollection<EvenementModel>>(x => x.Evenements);

        /// <summary>
        /// Nouvel événement historique du dossier
        /// </summary>
        private static readonly IPropertyDefinition<NouveauEvenementHistoModel> NouveauEvenementHistoProperty =
            Property<GestionEvenementsModel, NouveauEvenementHistoModel>(x => x.NouveauEvenementHisto);

        /// <summary>
        /// Indicateur pour permettre l'ajout d'un événement
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAjouterEvenementHistoProperty =
            Property<GestionEvenementsModel, bool>(x => x.PeutAjouterEvenementHisto);

        /// <summary>
        /// Indicateur pour permettre la suppression d'un événement
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutSupprimerEvenementHistoProperty =
            Property<GestionEvenementsModel, bool>(x => x.PeutSupprimerEvenementHisto);

        /// <summary>
        /// Evenement historique applicatif sélectionné
        /// </summary>
        private static readonly IPropertyDefinition<EvenementHistoModel> EvenementHistoSelectionneProperty =
            Property<GestionEvenementsModel, EvenementHistoModel>(x => x.EvenementHistoSelectionne);

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        private static readonly IPropertyDefinition<bool> AdresseMailInterlocuteurApporteurSelectionneeProperty =
            Property<GestionEvenementsModel, bool>(x => x.AdresseMailInterlocuteurApporteurSelectionnee);

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        private static readonly IPropertyDefinition<bool> AdresseMailClientSelectionneeProperty =
            Property<GestionEvenementsModel, bool>(x => x.AdresseMailClientSelectionnee);

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        private static readonly IPropertyDefinition<bool> AdresseMailGestionnaireSelectionneeProperty =
            Property<GestionEvenementsModel, bool>(x => x.AdresseMailGestionnaireSelectionnee);

        /// <summary>
        /// Adresse mail supplémentaire 1 de la page execution d'action
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire1Property =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailSupplementaire1);

        /// <summary>
        /// Adresse mail supplémentaire 2 de la page execution d'action
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire2Property =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailSupplementaire2);

        /// <summary>
        /// Adresse mail supplémentaire 3 de la page execution d'action
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire3Property =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailSupplementaire3);

        /// <summary>
        /// Libellé du corps de mail
        /// </summary>
        private static readonly IPropertyDefinition<string> LibelleCorpsMailProperty =
            Property<GestionEvenementsModel, string>(x => x.LibelleCorpsMail);

        /// <summary>
        /// Adresse mail de l'apporteur
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailApporteurProperty =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailApporteur);

        /// <summary>
        /// Adresse mail du client
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailClientProperty =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailClient);

        /// <summary>
        /// Adresse mail du gestionnaire
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailGestionnaireProperty =
            Property<GestionEvenementsModel, string>(x => x.AdresseMailGestionnaire);

        /// <summary>
        /// Indique si l'utilisateur connecté peut demander l'envoi de mails sur cet événement historique
        /// Dépend de l'agence de l'événement historique et des habilitations de l'utilisateur
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutDemanderEnvoiMailProperty =
            Property<GestionEvenementsModel, bool>(x => x.PeutDemanderEnvoiMail);

        #endregion

        #region Propriétés

        /// <summary>
        /// Id de l'événement historique sélectionné
        /// </summary>
        public string EvenementHistoIdSelectionne
        {
            // Getter and setter go through the static property definition, so renaming the
            // property alone leaves the lambda in the definition pointing at the old member and
            // breaks change notification.
            get => GetValue(EvenementHistoIdSelectionneProperty);
            set => SetValue(EvenementHistoIdSelectionneProperty, value);
        }

        /// <summary>
        /// Liste des événements du dossier
        /// </summary>
        public BindableCollection<EvenementHistoModel> EvenementsHisto
        {
            // The whole collection is replaced through SetValue, which raises a change for the
            // property; adding or removing items instead goes through BindableCollection's own
            // notifications.
            get => GetValue(EvenementsHistoProperty);
            set => SetValue(EvenementsHistoProperty, value);
        }

        /// <summary>
        /// Liste des événements existants
        /// </summary>
        public BindableCollection<EvenementModel> Evenements
        {
            // No default factory is given for this definition, unlike the collections of the
            // multi-site model, so this can be null until something assigns it.
            get => GetValue(EvenementsProperty);
            set => SetValue(EvenementsProperty, value);
        }
        
        /// <summary>
        /// Nouvel événement historique du dossier
        /// </summary>
        public NouveauEvenementHistoModel NouveauEvenementHisto
        {
            // This holds the event being entered, kept apart from EvenementsHisto; nothing here
            // copies it into the history list.
            get => GetValue(NouveauEvenementHistoProperty);
            set => SetValue(NouveauEvenementHistoProperty, value);
        }
        
        /// <summary>
        /// Indicateur pour permettre l'ajout d'un événement
        /// </summary>
        public bool PeutAjouterEvenementHisto
        {
            // Plain flag with no logic of its own: whatever computes the right to add must set it,
            // and bindings refresh through SetValue.
            get => GetValue(PeutAjouterEvenementHistoProperty);
            set => SetValue(PeutAjouterEvenementHistoProperty, value);
        }
        
        /// <summary>
        /// Indicateur pour permettre la suppression d'un événement
        /// </summary>
        public bool PeutSupprimerEvenementHisto
        {
            // Stored independently of EvenementHistoSelectionne; clearing the selection does not
            // reset this flag here.
            get => GetValue(PeutSupprimerEvenementHistoProperty);
            set => SetValue(PeutSupprimerEvenementHistoProperty, value);
        }

        /// <summary>
        /// Evenement historique applicatif sélectionné
        /// </summary>
        public EvenementHistoModel EvenementHistoSelectionne
        {
            // Both the selected model and its id are kept as separate values; nothing in this
            // class keeps them in step.
            get => GetValue(EvenementHistoSelectionneProperty);
            set => SetValue(EvenementHistoSelectionneProperty, value);
        }

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        public bool AdresseMailInterlocuteurApporteurSelectionnee
        {
            // This flag does not test AdresseMailApporteur itself; it only stores what the caller
            // sets, so an empty address can still be marked as selected.
            get => GetValue(AdresseMailInterlocuteurApporteurSelectionneeProperty);
            set => SetValue(AdresseMailInterlocuteurApporteurSelectionneeProperty, value);
        }

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        public bool AdresseMailClientSelectionnee
        {
            // Same rule as the other selection flags: stored as given, with no check against
            // AdresseMailClient.
            get => GetValue(AdresseMailClientSelectionneeProperty);
            set => SetValue(AdresseMailClientSelectionneeProperty, value);
        }

        /// <summary>
        /// Booléen qui vérifie si l'adresse mail est renseignée
        /// </summary>
        public bool AdresseMailGestionnaireSelectionnee
        {
            // Same rule as the other selection flags: stored as given, with no check against
            // AdresseMailGestionnaire.
            get => GetValue(AdresseMailGestionnaireSelectionneeProperty);
            set => SetValue(AdresseMailGestionnaireSelectionneeProperty, value);
        }

        /// <summary>
        /// Adresse mail supplémentaire 1 de la page execution d'action
        /// </summary>
        public string AdresseMailSupplementaire1
        {
            // Free text with no format check here; null and empty are both accepted.
            get => GetValue(AdresseMailSupplementaire1Property);
            set => SetValue(AdresseMailSupplementaire1Property, value);
        }

        /// <summary>
        /// Adresse mail supplémentaire 2 de la page execution d'action
        /// </summary>
        public string AdresseMailSupplementaire2
        {
            get => GetValue(AdresseMailSupplementaire2Property);
            set => SetValue(AdresseMailSupplementaire2Property, value);
        }

        /// <summary>
        /// Adresse mail supplémentaire 3 de la page execution d'action
        /// </summary>
        public string AdresseMailSupplementaire3
        {
            get => GetValue(AdresseMailSupplementaire3Property);
            set => SetValue(AdresseMailSupplementaire3Property, value);
        }

        /// <summary>
        /// Libellé du corps de mail
        /// </summary>
        public string LibelleCorpsMail
        {
            // Stored as typed; no length limit or encoding is applied by this model.
            get => GetValue(LibelleCorpsMailProperty);
            set => SetValue(LibelleCorpsMailProperty, value);
        }

        /// <summary>
        /// Adresse mail de l'apporteur
        /// </summary>
        public string AdresseMailApporteur
        {
            // The apporteur, client and gestionnaire addresses are independent strings; filling
            // one has no effect on the others or on their selection flags.
            get => GetValue(AdresseMailApporteurProperty);
            set => SetValue(AdresseMailApporteurProperty, value);
        }

        /// <summary>
        /// Adresse mail du client
        /// </summary>
        public string AdresseMailClient
        {
            get => GetValue(AdresseMailClientProperty);
            set => SetValue(AdresseMailClientProperty, value);
        }

        /// <summary>
        /// Adresse mail du gestionnaire
        /// </summary>
        public string AdresseMailGestionnaire
        {
            get => GetValue(AdresseMailGestionnaireProperty);
            set => SetValue(AdresseMailGestionnaireProperty, value);
        }

        /// <summary>
        /// Indique si l'utilisateur connecté peut demander l'envoi de mails sur cet événement historique
        /// Dépend de l'agence de l'événement historique et des habilitations de l'utilisateur
        /// </summary>
        public bool PeutDemanderEnvoiMail
        {
            // Only stores the result; the check against the event's agency and the user's rights
            // has to be done by whoever sets it, and must be redone when the selection changes.
            get => GetValue(PeutDemanderEnvoiMailProperty);
            set => SetValue(PeutDemanderEnvoiMailProperty, value);
        }

        #endregion
    }
}
