/*
 * Holds the state of the screen that sends quotes by mail: the files concerned, the candidate
 * recipient addresses with their selection flags, the requested supporting-document modes, the
 * mail body and whether the quote can be sent or shown. Each property stores its value through
 * GetValue and SetValue from ModelAbstractBase, keyed by a static definition built from a lambda
 * that selects it. The model only holds these values. It does not validate addresses or pick
 * recipients, and it does not work out PeutEnvoyerDevis or PeutAfficherDevis, which are set from
 * outside like every other property.
 */
using Caliburn.PresentationFramework;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle de l'écran d'envoi des devis par mail.
    /// </summary>
    public class GestionEnvoiDevisModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        /// <summary>
        /// The definition holds a reference to the collection. Adding or removing items in a
        /// BindableCollection goes through the collection's own change events and not through
        /// SetValue, while assigning a new collection does go through SetValue.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<AffaireModel>> ListeAffairesProperty = Property<GestionEnvoiDevisModel, BindableCollection<AffaireModel>>(x => x.ListeAffaires);

        /// <summary>
        /// The apporteur, client and gestionnaire addresses each pair with a Selectionnee flag
        /// below. The flag neither clears nor checks the address, so a selected flag with an empty
        /// address is possible.
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailApporteurProperty = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailApporteur);

        private static readonly IPropertyDefinition<string> AdresseMailClientProperty = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailClient);

        private static readonly IPropertyDefinition<string> AdresseMailGestionnaireProperty = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailGestionnaire);

        /// <summary>
        /// The three supplementary addresses have no selection flag, unlike the first three.
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire1Property = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailSupplementaire1);

        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire2Property = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailSupplementaire2);

        private static readonly IPropertyDefinition<string> AdresseMailSupplementaire3Property = Property<GestionEnvoiDevisModel, string>(x => x.AdresseMailSupplementaire3);

        /// <summary>
        /// The flag for AdresseMailApporteur is named
        /// AdresseMailInterlocuteurApporteurSelectionnee. The two are paired only by meaning, not
        /// by any code here.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AdresseMailInterlocuteurApporteurSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.AdresseMailInterlocuteurApporteurSelectionnee);

        private static readonly IPropertyDefinition<bool> AdresseMailClientSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.AdresseMailClientSelectionnee);

        private static readonly IPropertyDefinition<bool> AdresseMailGestionnaireSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.AdresseMailGestionnaireSelectionnee);

        /// <summary>
        /// The standard, simplified and pre-attribution modes are three independent booleans.
        /// Nothing here makes them mutually exclusive, so setting one leaves the other two as they
        /// were.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DemandeJustificatifStandardSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.DemandeJustificatifStandardSelectionnee);

        private static readonly IPropertyDefinition<bool> DemandeJustificatifSimplifieeSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.DemandeJustificatifSimplifieeSelectionnee);

        private static readonly IPropertyDefinition<bool> DemandeJustificatifPreAttributionSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.DemandeJustificatifPreAttributionSelectionnee);

        /// <summary>
        /// DemandeJustificatifCautionSelectionnee is a separate flag and can be combined with any
        /// of the three modes.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DemandeJustificatifCautionSelectionneeProperty = Property<GestionEnvoiDevisModel, bool>(x => x.DemandeJustificatifCautionSelectionnee);

        /// <summary>
        /// LibelleCorpsMail is this model's own definition, distinct from the property of the same
        /// name on EvenementModel. Copying one into the other is left to the caller.
        /// </summary>
        private static readonly IPropertyDefinition<string> LibelleCorpsMailProperty = Property<GestionEnvoiDevisModel, string>(x => x.LibelleCorpsMail);

        /// <summary>
        /// PeutEnvoyerDevis and PeutAfficherDevis are stored flags, not computed from ListeAffaires
        /// or the selected addresses.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutEnvoyerDevisProperty = Property<GestionEnvoiDevisModel, bool>(x => x.PeutEnvoyerDevis);

        private static readonly IPropertyDefinition<bool> PeutAfficherDevisProperty = Property<GestionEnvoiDevisModel, bool>(x => x.PeutAfficherDevis);

        #endregion

        #region Propriétés

        /// <summary>
        /// Affaires dont le devis est envoyé
        /// </summary>
        public BindableCollection<AffaireModel> ListeAffaires
        {
            get { return this.GetValue(ListeAffairesProperty); }
            set { this.SetValue(ListeAffairesProperty, value); }
        }

        /// <summary>
        /// Adresse mail de l'interlocuteur apporteur
        /// </summary>
        public string AdresseMailApporteur
        {
            // The address accessors pass text to and from SetValue and GetValue as is, with no
            // trimming or format check in this model.
            get { return this.GetValue(AdresseMailApporteurProperty); }
            set { this.SetValue(AdresseMailApporteurProperty, value); }
        }

        /// <summary>
        /// Adresse mail du client
        /// </summary>
        public string AdresseMailClient
        {
            get { return this.GetValue(AdresseMailClientProperty); }
            set { this.SetValue(AdresseMailClientProperty, value); }
        }

        /// <summary>
        /// Adresse mail du gestionnaire
        /// </summary>
        public string AdresseMailGestionnaire
        {
            get { return this.GetValue(AdresseMailGestionnaireProperty); }
            set { this.SetValue(AdresseMailGestionnaireProperty, value); }
        }

        /// <summary>
        /// Première adresse mail supplémentaire
        /// </summary>
        public string AdresseMailSupplementaire1
        {
            get { return this.GetValue(AdresseMailSupplementaire1Property); }
            set { this.SetValue(AdresseMailSupplementaire1Property, value); }
        }

        /// <summary>
        /// Deuxième adresse mail supplémentaire
        /// </summary>
        public string AdresseMailSupplementaire2
        {
            get { return this.GetValue(AdresseMailSupplementaire2Property); }
            set { this.SetValue(AdresseMailSupplementaire2Property, value); }
        }

        /// <summary>
        /// Troisième adresse mail supplémentaire
        /// </summary>
        public string AdresseMailSupplementaire3
        {
            get { return this.GetValue(AdresseMailSupplementaire3Property); }
            set { this.SetValue(AdresseMailSupplementaire3Property, value); }
        }

        /// <summary>
        /// Indique si l'adresse de l'interlocuteur apporteur est retenue
        /// </summary>
        public bool AdresseMailInterlocuteurApporteurSelectionnee
        {
            // Each Selectionnee accessor uses its own definition. Pointing two of them at one
            // definition would tie their values together.
            get { return this.GetValue(AdresseMailInterlocuteurApporteurSelectionneeProperty); }
            set { this.SetValue(AdresseMailInterlocuteurApporteurSelectionneeProperty, value); }
        }

        /// <summary>
        /// Indique si l'adresse du client est retenue
        /// </summary>
        public bool AdresseMailClientSelectionnee
        {
            get { return this.GetValue(AdresseMailClientSelectionneeProperty); }
            set { this.SetValue(AdresseMailClientSelectionneeProperty, value); }
        }

        /// <summary>
        /// Indique si l'adresse du gestionnaire est retenue
        /// </summary>
        public bool AdresseMailGestionnaireSelectionnee
        {
            get { return this.GetValue(AdresseMailGestionnaireSelectionneeProperty); }
            set { this.SetValue(AdresseMailGestionnaireSelectionneeProperty, value); }
        }

        /// <summary>
        /// Mode de transmission des justificatifs : standard
        /// </summary>
        public bool DemandeJustificatifStandardSelectionnee
        {
            // The mode accessors are plain setters, so a caller that wants only one mode selected
            // has to clear the other two itself.
            get { return this.GetValue(DemandeJustificatifStandardSelectionneeProperty); }
            set { this.SetValue(DemandeJustificatifStandardSelectionneeProperty, value); }
        }

        /// <summary>
        /// Mode de transmission des justificatifs : simplifié
        /// </summary>
        public bool DemandeJustificatifSimplifieeSelectionnee
        {
            get { return this.GetValue(DemandeJustificatifSimplifieeSelectionneeProperty); }
            set { this.SetValue(DemandeJustificatifSimplifieeSelectionneeProperty, value); }
        }

        /// <summary>
        /// Mode de transmission des justificatifs : pré-attribution
        /// </summary>
        public bool DemandeJustificatifPreAttributionSelectionnee
        {
            get { return this.GetValue(DemandeJustificatifPreAttributionSelectionneeProperty); }
            set { this.SetValue(DemandeJustificatifPreAttributionSelectionneeProperty, value); }
        }

        /// <summary>
        /// Indique si le justificatif de la caution est demandé
        /// </summary>
        public bool DemandeJustificatifCautionSelectionnee
        {
            get { return this.GetValue(DemandeJustificatifCautionSelectionneeProperty); }
            set { this.SetValue(DemandeJustificatifCautionSelectionneeProperty, value); }
        }

        /// <summary>
        /// Corps du mail
        /// </summary>
        public string LibelleCorpsMail
        {
            // The body text is stored whole, and nothing here merges in the addresses or the
            // supporting-document choices.
            get { return this.GetValue(LibelleCorpsMailProperty); }
            set { this.SetValue(LibelleCorpsMailProperty, value); }
        }

        /// <summary>
        /// Indique si le devis peut être envoyé
        /// </summary>
        public bool PeutEnvoyerDevis
        {
            get { return this.GetValue(PeutEnvoyerDevisProperty); }
            set { this.SetValue(PeutEnvoyerDevisProperty, value); }
        }

        /// <summary>
        /// Indique si le devis peut être affiché
        /// </summary>
        public bool PeutAfficherDevis
        {
            // PeutAfficherDevis is independent of PeutEnvoyerDevis, so a quote can be marked
            // displayable but not sendable, or the reverse.
            get { return this.GetValue(PeutAfficherDevisProperty); }
            set { this.SetValue(PeutAfficherDevisProperty, value); }
        }

        #endregion
    }
}
