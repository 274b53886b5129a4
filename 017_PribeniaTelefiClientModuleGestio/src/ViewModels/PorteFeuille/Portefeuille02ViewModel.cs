/*
 * Displays the tarification synthesis screen of the portfolio module and runs the actions offered
 * on it. GetInitialModel fetches a TarifBOWrapper from PortefeuilleContext and builds a conversion
 * context from the display mode and the current user. It turns both into a Portefeuille02Model,
 * fills the optional history lists and sends the top-left information message to the shell. Each
 * public action first asks PeutLancerActionSi whether the matching action in the loaded model is
 * active. Most actions then run inside a start/stop pair of the shell wait screen, pass the tarif
 * identifier to a context service and open another screen. The TarifBOWrapper property, set while
 * loading, is shared state that every action except Fermer reads, so the actions depend on the
 * model having been loaded first.
 */
#pragma warning disable 1591

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework.Actions;

    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.SignatureElectronique.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;

    /// <summary>
    /// The attribute marks the class for the inversion-of-control container, which supplies the
    /// constructor's dependencies.
    /// </summary>
    [InversionOfControlComponent]
    public class Portefeuille02ViewModel : PorteFeuilleViewModelBase<Portefeuille02Model>
    {
        #region Attributs

        /// <summary>
        /// Document-management context, used to detect and open the Therefore tool and to start
        /// document management for a tarif.
        /// </summary>
        protected readonly IGestionDocContext GestionDocContext;
        /// <summary>
        /// Electronic-signature context that decides which signature screen and tab to open next.
        /// </summary>
        protected readonly ISignatureElectroniqueContext SignatureElectroniqueContext;

        /// <summary>
        /// Clock read only when event history is shown, to give every history entry the same
        /// reference time.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        private bool _peutAfficherProjet;

        #endregion Attributs

        #region Constructeur / Destructeur

        /// <summary>
        /// The shared services go to the base class; only applicationDateTime is null-checked here,
        /// and the two contexts are stored as given.
        /// </summary>
        public Portefeuille02ViewModel(
            PortefeuilleContext portefeuilleContext,
            IReferentielRepository referentielRepository,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IShellViewModel shellViewModel,
            IServiceLoggerMetier serviceLoggerMetier,
            ITelefiGlobalContext telefiGlobalContext,
            IApplicationDateTime applicationDateTime,
            ISignatureElectroniqueContext signatureElectroniqueContext,
            IGestionDocContext gestionDocContext,
            PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
            : base(
                portefeuilleContext,
                referentielRepository,
                generalRescueProvider,
                shellViewModel,
                serviceLoggerMetier,
                telefiGlobalContext,
                portefeuilleCustomShutDownViewModel)
        {
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            this.ApplicationDateTime = applicationDateTime;
            this.SignatureElectroniqueContext = signatureElectroniqueContext;
            this.GestionDocContext = gestionDocContext;
        }

        #endregion Constructeur / Destructeur

        //INPC standard
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Actions effectuées lors de la modification d'une dependency property
        }

        #region Proprietes

        /// <summary>
        /// Set to true in GetInitialModel only once the conversion to the model has succeeded; it
        /// stays false if loading fails before that point.
        /// </summary>
        public bool ATarification { get; protected set; }

        /// <summary>
        /// This property and the two mode flags below read PortefeuilleContext on every access
        /// instead of caching the value.
        /// </summary>
        public bool EstEnModeAgence
        {
            get { return this.PortefeuilleContext.EstEnModeAgence; }
        }

        public bool EstEnModeConcession
        {
            get { return this.PortefeuilleContext.EstEnModeConcession; }
        }

        public bool EstEnModeConcessionMultiSite
        {
            get { return this.PortefeuilleContext.EstEnModeConcessionMultiSite; }
        }

        /// <summary>
        /// Because of the short-circuit, the Therefore tool is only queried when the screen is in
        /// agency mode.
        /// </summary>
        public bool EstVisibleOuvrirTherefore
        {
            get
            {
                return this.EstEnModeAgence &&
                       this.GestionDocContext.ADetecteOutilTherefore();
            }
        }

        /// <summary>
        /// Filled by GetInitialModel; the actions below take TarifIdentifiant and TarifBO from it.
        /// </summary>
        private TarifBOWrapper TarifBOWrapper { get; set; }

        #endregion Proprietes

        #region Methodes

        /// <summary>
        /// Returns to the Portefeuille01ViewModel screen and needs no active-action check.
        /// </summary>
        public void Fermer()
        {
            this.ShellViewModel.OpenScreen<Portefeuille01ViewModel>();
        }

        /// <summary>
        /// Opens notes management for the current tarif, provided the model marks that action as
        /// active.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void GererNotes()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.GererNotes.EstActive))
            {
                return;
            }

            // The wait screen is started inside the try and balanced by the stop in finally.
            TarifBOWrapper theTarifBOWrapper = this.TarifBOWrapper;
            try
            {
                // Any exception in the context call or the navigation still reaches the finally
                // block, so the wait screen is always stopped.
                this.ShellViewModel.EcranAttenteDemarrer();
                this.PortefeuilleContext.DemarreGestionNotes(theTarifBOWrapper.TarifIdentifiant);
                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionNotes");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Starts document management for the current tarif and opens the Dematerialisation
        /// module's GestionDoc screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void GestionDoc()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.GestionDoc.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                this.GestionDocContext.DemarreGestionDoc(this.TarifBOWrapper.TarifIdentifiant);

                // Clears errors, warnings and information from the notification zone so they do
                // not carry over to the document screen.
                this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                this.ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Prints the contractual documents, restarts the synthesis for the same tarif and reopens
        /// this screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ImprimerDocumentContractuel()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.ImprimerDocumentContractuel.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // ON IMPRIME LE MANDAT ET LE RECAP DE TARIFICATION
                bool isImpressionRectoVerso = false;
                // Double-sided printing stays off unless the global user personalisation exists
                // and enables it.
                if (Extensions.Of.VuesGlobales.ContexteGlobal.PersonnalisationUtilisateur != null)
                {
                    isImpressionRectoVerso = Extensions.Of.VuesGlobales.ContexteGlobal.PersonnalisationUtilisateur.IsImpressionRectoVerso;
                }

                // Printing comes before DemarreSyntheseTarification and the screen reopen, so the
                // documents are printed from the synthesis already in context.
                this.PortefeuilleContext.ImprimerDocumentsContractuelsEnSyntheseTarification(isImpressionRectoVerso);

                TarifBOWrapper theTarifBOWrapper = this.TarifBOWrapper;

                this.PortefeuilleContext.DemarreSyntheseTarification(theTarifBOWrapper.TarifIdentifiant);

                this.ShellViewModel.OpenScreen<Portefeuille02ViewModel>();

                // GESTION FONCTIONNELLE
                // Le mandat n'ayant pas été imprimé car il n'est pas exploitable
                if (theTarifBOWrapper != null && theTarifBOWrapper.ATarifBO && !theTarifBOWrapper.TarifBO.AMandatExploitable())
                {
                    var warningsList = new List<string>();
                    warningsList.Add(
                        "Aucun mandat n'a été imprimé pour cette affaire.");
                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, warningsList, null);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Prints the delivery bundle using the same double-sided rule as the contractual
        /// documents.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ImprimerLiasseLivraison()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.ImprimerLiasseLivraison.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // ON IMPRIME LE RECAP DE TARIFICATION
                bool isImpressionRectoVerso = false;
                TarifBOWrapper theTarifBOWrapper = this.TarifBOWrapper;
                // Here the synthesis is restarted before the recto-verso setting is read and
                // before printing, the reverse of the order in ImprimerDocumentContractuel.
                this.PortefeuilleContext.DemarreSyntheseTarification(theTarifBOWrapper.TarifIdentifiant);

                if (Extensions.Of.VuesGlobales.ContexteGlobal.PersonnalisationUtilisateur != null)
                {
                    isImpressionRectoVerso = Extensions.Of.VuesGlobales.ContexteGlobal.PersonnalisationUtilisateur.IsImpressionRectoVerso;
                }

                this.PortefeuilleContext.ImprimerLiasseLivraison(isImpressionRectoVerso);
                this.ShellViewModel.OpenScreen<Portefeuille02ViewModel>();
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Puts the deal back into edition and opens the MontageDossier screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void ModifierAffaire()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.ModifierAffaire.EstActive))
            {
                return;
            }

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // repasser en mode Edition -> idTarification en contexte;
                // Il se peut que le tarif ne soit en edition
                this.PortefeuilleContext.ModifierAffaireEnSyntheseTarification();

                // The tarification is flagged as being modified by the current user, with true,
                // only when the TarifBO does not already carry that flag; a deal already in
                // modification is not flagged again.
                if (this.TarifBOWrapper != null && this.TarifBOWrapper.TarifBO != null && !this.TarifBOWrapper.TarifBO.IsAffaireEnCoursDeModif)
                {
                    this.PortefeuilleContext.TarificationEnCoursDeModif(
                        Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours,
                        this.TarifBOWrapper.TarifIdentifiant.Id, true);
                }

                if (this.TarifBOWrapper.TarifBO != null)
                {
                    // Stores the tarification id in the global context as the tarif currently
                    // being modified.
                    Extensions.Of.VuesGlobales.ContexteGlobal.IdTarifEnCoursModif = this.TarifBOWrapper.TarifBO.IdTarification;
                }

                this.ShellViewModel.OpenScreen("MontageDossier");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Opens the external Therefore tool for the current tarif without navigating or showing
        /// the wait screen.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirTherefore()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.OuvrirOutilTherefore.EstActive))
            {
                return;
            }

            // Clears the notification zone before handing control to the tool.
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            this.GestionDocContext.OuvrirOutilTherefore(this.TarifBOWrapper.TarifIdentifiant);
        }

        /// <summary>
        /// Starts electronic signature and opens the signature screen. Both return paths give null.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public AnswerResult SignerElectroniquement()
        {
            // Vérifier que l'action est possible pour l'utilisateur
            if (! this.PeutLancerActionSi(a => a.SignerElectroniquement.EstActive))
            {
                return null;
            }

            // This call is made before the wait screen starts and outside the try, so an exception
            // here leaves the wait screen untouched.
            this.PortefeuilleContext.DemarreSignatureElectronique(this.TarifBOWrapper.TarifIdentifiant);

            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // ON VA A L'ECRAN DE GESTION DE LA SIGNATURE ELECTRONIQUE
                // En testant si on doit aller sur le ssessionManagerViewModel ou le succesViewModel
                // (meilleure ergonomie)
                Pair<string, string> informatioNextOnglet = this.SignatureElectroniqueContext.InitSignatureElectroniqueContext(
                    this.TarifBOWrapper.TarifIdentifiant);

                // First names the screen and Second the tab. For example, a result of ("X", "")
                // opens screen X with no tab, while ("X", "Y") also selects tab Y.
                if (!string.IsNullOrEmpty(informatioNextOnglet.Second))
                {
                    this.ShellViewModel.OpenScreen("SignatureElectronique", informatioNextOnglet.First, informatioNextOnglet.Second);
                }
                else
                {
                    this.ShellViewModel.OpenScreen("SignatureElectronique", informatioNextOnglet.First);
                }
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }

            return null;
        }

        /// <summary>
        /// Gathers the user and mode flags that decide which actions the model shows and enables.
        /// </summary>
        private ActionPossibleModelConvertContext ConstruitActionPossibleModelConvertContext(
            TarifBOWrapper tarifBOWrapper)
        {
            // Determiner le flag EstTypePhaseEnCours
            bool estTypePhaseEnCours = tarifBOWrapper != null &&
                                       tarifBOWrapper.ATarifBO &&
                                       this.ReferentielRepository.Statuts.EstEnCours(tarifBOWrapper.TarifBO.Statut);

            // EstTypePhaseEnCours is false when the wrapper or its TarifBO is missing; otherwise
            // the status referential decides it.
            return new ActionPossibleModelConvertContext
            {
                Utilisateur = Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours,
                EstEnModeConcession = this.EstEnModeConcession,
                EstEnModeConcessionMultiSite = this.EstEnModeConcessionMultiSite,
                EstEnModeAgence = this.EstEnModeAgence,
                EstTypePhaseEnCours = estTypePhaseEnCours,
                ADetecterOutilTherefore = this.GestionDocContext.ADetecteOutilTherefore()
            };
        }

        /// <summary>
        /// Builds the screen model. Exceptions go to GeneralRescue, and an empty model is returned
        /// when none was built.
        /// </summary>
        protected override Portefeuille02Model GetInitialModel()
        {
            Portefeuille02Model declaredModel = null;

            try
            {
                this.TarifBOWrapper = this.PortefeuilleContext.GetSyntheseTarification();
                ActionPossibleModelConvertContext actionPossibleModelContext =
                    this.ConstruitActionPossibleModelConvertContext(this.TarifBOWrapper);

                ActionsPossibles theActionPossibleBO = null;
                // The possible actions are only fetched when a tarif identifier is known;
                // otherwise null is passed to the conversion.
                if (this.TarifBOWrapper != null && this.TarifBOWrapper.TarifIdentifiant != null)
                {
                    theActionPossibleBO = this.PortefeuilleContext.GetActionsPossiblesEnSyntheseTarification();
                }

                declaredModel = this.TarifBOWrapper.ToPortefeuille02Model(actionPossibleModelContext, theActionPossibleBO);
                this.ATarification = true;
                ZoneInformationContenu zoneInformationContenu;

                if (declaredModel.ActionsPossibles != null)
                {
                    // Actions that are visible but inactive are hidden. A (visible, inactive)
                    // action becomes hidden, while active actions and already hidden ones are left
                    // unchanged.
                    foreach (ActionPossibleModel actionPossible in declaredModel.ActionsPossibles.ToutesLesActionsPossibles)
                    {
                        if (actionPossible.EstVisible && !actionPossible.EstActive)
                        {
                            actionPossible.EstVisible = false;
                        }
                    }
                }

                // Requires agency mode, a current user, and that user's event-notification flag.
                // The short-circuit keeps UtilisateurEnCours from being read when there is no
                // current user.
                declaredModel.PeutAfficherHistoriqueEvenement = this.EstEnModeAgence && Extensions.Of.VuesGlobales.ContexteGlobal.AUtilisateurEnCours && Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours.IsActif_NotifierEvenement;
                if (declaredModel.PeutAfficherHistoriqueEvenement)
                {
                    // The time is read once so that every history entry is converted against the
                    // same instant.
                    DateTime maintenant = this.ApplicationDateTime.Now;
                    // A null result is treated as an empty list. Entries are ordered newest first
                    // by Date before conversion to a bindable collection.
                    IList<EvenementHisto> histos = this.PortefeuilleContext.EvenementHistoFindAll(this.TarifBOWrapper.TarifIdentifiant) ?? new List<EvenementHisto>();

                    declaredModel.EvenementsHisto = histos.OrderByDescending(e => e.Date).ToBindableCollection(e => e.ToEvenementHistoModel(maintenant));
                }
                
                // The CNIL purge shows only in agency mode for a current user who is not external.
                declaredModel.PeutAfficherEpurationCNIL = this.EstEnModeAgence && Extensions.Of.VuesGlobales.ContexteGlobal.AUtilisateurEnCours && !Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours.IsExterne;
                // Project mode depends only on the current user's flag, not on the agency or
                // concession mode.
                declaredModel.PeutAfficherProjet = Extensions.Of.VuesGlobales.ContexteGlobal.AUtilisateurEnCours && Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours.IsActif_ModeProjet;
                declaredModel.PeutAfficherHistoriqueStatut = this.EstEnModeAgence;
                if (declaredModel.PeutAfficherHistoriqueStatut)
                {
                    // Status history is only loaded in agency mode, treats null as empty, and is
                    // ordered newest first by DateCreation.
                    IList<StatutHisto> histos = this.PortefeuilleContext.PorteFeuilleFindAllStatutHistoByIdTarif(this.TarifBOWrapper.TarifIdentifiant) ?? new List<StatutHisto>();

                    declaredModel.StatutsHisto = histos.OrderByDescending(e => e.DateCreation).ToBindableCollection(s => s.ToStatutHistoModel());
                }

                declaredModel.PeutAfficherAlertes = Extensions.Of.VuesGlobales.ContexteGlobal.AUtilisateurEnCours && Extensions.Of.VuesGlobales.ContexteGlobal.UtilisateurEnCours.IsActif_AlerteConsulation;
                // The top-left message is derived from the same wrapper and pushed to the shell's
                // first information zone.
                zoneInformationContenu = this.PortefeuilleContext.GetMessageHautGauche(this.TarifBOWrapper);
                this.ShellViewModel.GestionZoneInformations1(zoneInformationContenu);
            }
            catch (Exception ex)
            {
                // If the failure happens after the conversion, the partly filled model is still
                // returned below instead of a new empty one.
                this.GeneralRescue(ex);
            }

            return declaredModel ?? new Portefeuille02Model();
        }

        /// <summary>
        /// Checks one flag of the model's ActionsPossibles, for example a =&gt;
        /// a.GestionDoc.EstActive. It returns false when the model or its actions are missing, and
        /// throws when the delegate is null.
        /// </summary>
        private bool PeutLancerActionSi(Func<ActionsPossiblesModel, bool> flagATester)
        {
            if (flagATester == null)
            {
                throw new ArgumentNullException("flagATester");
            }

            if (this.Model == null || this.Model.ActionsPossibles == null)
            {
                return false;
            }

            return flagATester(this.Model.ActionsPossibles);
        }

        #endregion Methodes
    }
}
