/*
 * Drives the financing-agreement screen: it builds the initial model from the current tarification
 * context, lets the user add, remove and tick recipients, sends the agreement, and navigates to
 * document management or back to the previous module. Recipient edits are delegated to
 * GestionAccordCommun, which changes the AccordModel in place, while sending and context lookups
 * go through the GestionAccordContext held by the base class. Each long-running action starts the
 * shell's waiting screen and stops it in a finally block, so an exception still releases the
 * blocked UI. Initialize fills the two left information zones that the base class clears on
 * shutdown.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord
{
    using System;
    using System.Collections.Generic;

    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Editique;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource.GestionAccord;
    using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;

    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;

    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;

    /// <summary>
    /// Registered as transient and resolved as its own type, so each request for the screen yields
    /// a new instance.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient,ComponentServiceType.SelfService)]
    public class AccordViewModel : GestionAccordViewModelBase<AccordModel>
    {
        private readonly GestionAccordCommun GestionAccordCommun;

        private readonly IDecisionService DecisionService;

        private readonly GestionDocContext GestionDocContext;

        public AccordViewModel(
            IShellViewModel shellViewModel,
            ITelefiGlobalContext telefiGlobalContext,
            IReferentielRepository referentielRepository,
            GestionAccordContext gestionAccordContext,
            GestionDocContext gestionDocContext,
            GestionAccordCommun gestionAccordCommun,
            IDecisionService decisionService)
            : base(shellViewModel, telefiGlobalContext, referentielRepository, gestionAccordContext)
        {
            // Only the three dependencies specific to this screen are checked here; the base
            // constructor has already rejected a null shell, global context, repository or accord
            // context.
            if (gestionDocContext == null)
            {
                throw new ArgumentNullException("gestionDocContext");
            }

            if (gestionAccordCommun == null)
            {
                throw new ArgumentNullException("gestionAccordCommun");
            }

            if (decisionService == null)
            {
                throw new ArgumentNullException("decisionService");
            }

            this.GestionDocContext = gestionDocContext;
            this.GestionAccordCommun = gestionAccordCommun;
            this.DecisionService = decisionService;
        }

        public void AccordAjouterDestinataireAccord()
        {
            this.GestionAccordCommun.AjouterDestinataireAccord(this.Model);
        }

        /// <summary>
        /// Recomputes whether sending is allowed from the first recipient row only; ticks on the
        /// other rows do not affect it.
        /// </summary>
        public void AccordCocheDecocheDestinataire()
        {
            this.GestionAccordCommun.CocheDecocheDestinataire(this.Model);
        }

        [AsyncAction(BlockInteraction = true)]
        public void AccordEnvoyerAccordFinancement()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();
                string[] messagesErreurs;

                // Recipients and expected pieces are converted from UI models to business objects
                // just before sending, so edits made up to the click are included.
                List<DestinataireAccord> destinatairesAccord = this.Model.MapDestinatairesModelToDestinataireBo();
                List<JustificatifAccordFinancement> piecesAttendues = this.Model.PiecesAttendues.ToBo();
                this.GestionAccordContext.EnvoyerAccordFinancement(piecesAttendues, destinatairesAccord, out messagesErreurs);

                // Any non-null array, even an empty one, is treated as failure: its messages are
                // shown as errors and no success message is added.
                if (messagesErreurs != null)
                {
                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesErreurs, null, null);
                    return;
                }

                // Reached only when the context returned no error array; the success text comes
                // from the localized AccordResource.
                var listeInformations = new List<string> { AccordResource.EnvoiAccordSucces };
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, listeInformations);
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        public void AccordSupprimerDestinataireAccord(DestinataireAccordModel destinataire)
        {
            this.GestionAccordCommun.SupprimerDestinataireAccord(this.Model, destinataire);
        }

        [AsyncAction(BlockInteraction = true)]
        public void AccordRetour()
        {
            // Notifications are cleared before leaving, and the waiting screen is started outside
            // the try, so the finally only stops a screen that was actually started.
            this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            this.ShellViewModel.EcranAttenteDemarrer();
            try
            {
                var viewModelPathPrecedent = this.ShellViewModel.ViewModelPathPrecedent;
                var modulePrecedentPath = viewModelPathPrecedent.ModuleName;
                // Returning to Decision needs a current tarif: if the wrapper exists and holds
                // one, its identifier restarts the decision before the Decision screen opens.
                // Otherwise, as for any other previous module, the portfolio screen opens.
                if (modulePrecedentPath == "Decision")
                {
                    TarifBOWrapper tarifBoWrapper = this.GestionAccordContext.TarifBOWrapperEnCours;
                    if (tarifBoWrapper != null && tarifBoWrapper.ATarifBO)
                    {
                        TarifIdentifiant tarifIdentifiantEnCours = tarifBoWrapper.TarifIdentifiant;
                        this.DecisionService.DemarreDecision(tarifIdentifiantEnCours);
                        this.ShellViewModel.OpenScreen("Decision", "Decision", "DecisionMain");
                    }
                    else
                    {
                        this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                    }

                    return;
                }

                this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                return;
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void GestionDoc()
        {
            try
            {
                this.ShellViewModel.EcranAttenteDemarrer();

                // The document-management context is started with the current tarif identifier
                // before its screen opens, and this screen's notifications are cleared in between.
                this.GestionDocContext.DemarreGestionDoc(this.GestionAccordContext.TarifIdentificantEnCours);
                this.ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                this.ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
            finally
            {
                this.ShellViewModel.EcranAttenteArreter();
            }
        }

        public override void Initialize()
        {
            base.Initialize();

            // Left-side information is written after base initialisation; OnShutdown in the base
            // class clears both zones again.
            this.ShowInfoGauche();
        }

        protected override AccordModel GetInitialModel()
        {
            var initialModel = new AccordModel();

            // Pièces attendues
            
            var dossierDematTelefi = GestionAccordContext.ObtenirDossierDematPourTarificationEnCours();
            // Expected documents come from the categories of the dossier attached to the current
            // tarification, and that dossier's possible actions decide whether document management
            // may be opened.
            initialModel.PiecesAttendues = dossierDematTelefi.GestionDocCategories.ToPiecesAttendues();

            initialModel.PeutAccederAGestionDoc = dossierDematTelefi.ActionsPossibles.AccederAGestionDoc;

            // Destinataires

            if (this.GestionAccordContext.TarifBOWrapperEnCours != null &&
                this.GestionAccordContext.TarifBOWrapperEnCours.ATarifBO &&
                this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur != null &&
                this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession != null)
            {
                // Destinataires non groupés : bouton Ajouter visible
                var destinataireAccordRes = new DestinataireAccordModel
                {
                    Destinataire = this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession.RaisonSociale1,
                    NumeroFax = this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession.NumeroFax,
                    NumeroFaxEstCoche = !string.IsNullOrEmpty(this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession.NumeroFax),
                    EMail = this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession.Email,
                    EMailEstCoche = !string.IsNullOrEmpty(this.GestionAccordContext.TarifBOWrapperEnCours.TarifBO.Apporteur.Concession.Email),
                    IsUsed = true,
                    AfficherDestinataire = true,
                    BoutonAjouterVisible = true
                };

                // A single concession row is created only when the current tarif has an apporteur
                // with a concession, and its add button is visible. The explicit fax and e-mail
                // ticks repeat what the NumeroFax and EMail setters have already derived. Without
                // a concession, DestinatairesAccord is left as the new AccordModel created it.
                initialModel.DestinatairesAccord = new BindableCollection<DestinataireAccordModel> { destinataireAccordRes };
            }

            return initialModel;
        }

        /// <summary>
        /// Each left zone is emptied before its new message is written: the top zone from
        /// GetMessageHautGauche and the bottom zone from GetMessageBasGauche.
        /// </summary>
        private void ShowInfoGauche()
        {
            this.ShellViewModel.GestionZoneInformationsVideInformations1();
            this.ShellViewModel.GestionZoneInformations1(GestionAccordContext.GetMessageHautGauche());
            this.ShellViewModel.GestionZoneInformationsVideInformations2();
            this.ShellViewModel.GestionZoneInformations2(GestionAccordContext.GetMessageBasGauche());
        }
    }
}
