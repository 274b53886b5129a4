/*
 * Provides the shared base for the signature wizard screens in tunnel mode, presenting them in the
 * shell as a wizard canvas with navigation buttons. Constructor dependencies are kept for the
 * subclasses, which decide step by step whether the user may go back or forward. The base wraps
 * those decisions so any exception goes to the general rescue provider and blocks the move. It
 * also fills the two information zones from a tariff, and handles abandon through a Yes/No
 * question. A Yes answer resets the shared SignatureElectroniqueContext and clears the shell
 * zones. The current step number held in that context changes the abandon behaviour and the dialog
 * texts.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Module.SignatureElectronique.Resources;
using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.Commun;
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    public abstract class SEModeTunnelViewModelBase<TModel> : TelefiViewModelBase<TModel>
        , ITelefiCanvasShellView
        , ITelefiNavigatorViewModel
        , ITelefiZoneNavigationAction
        , ITelefiSupportCustomShutdown
        where TModel : ModelAbstractBase, new()
    {
        protected readonly IReferentielRepository ReferentielRepository;
        protected readonly IShellViewModel ShellViewModel;
        protected readonly SignatureElectroniqueContext SignatureElectroniqueContext;
        private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;
        /// <summary>
        /// A single list reused for each abandon refusal; it is cleared before filling so messages
        /// from earlier clicks do not pile up.
        /// </summary>
        private readonly ICollection<string> Erreurs = new List<string>();

        protected SEModeTunnelViewModelBase(
            SignatureElectroniqueContext signatureElectroniqueContext
            , IReferentielRepository referentielRepository
            , IShellViewModel shellViewModel
            , ITelefiGeneralRescueProvider generalRescueProvider)
        {
            SignatureElectroniqueContext = signatureElectroniqueContext;
            ReferentielRepository = referentielRepository;
            ShellViewModel = shellViewModel;
            GeneralRescueProvider = generalRescueProvider;
        }

        #region ITelefiNavigatorViewModel

        public bool BoutonZoneNavigationAbandonnerEstVisible { get; protected set; }

        public bool BoutonZoneNavigationPrecedentEstVisible { get; protected set; }

        public bool BoutonZoneNavigationSuivantEstVisible { get; protected set; }

        /// <summary>
        /// The save button is never shown in tunnel mode, which matches the empty Sauvegarder
        /// handler.
        /// </summary>
        bool ITelefiNavigatorViewModel.BoutonZoneNavigationEnregistrerEstVisible
        {
            get { return false; }
        }

        #endregion

        #region ITelefiCanvasShellView

        /// <summary>
        /// Marks every derived screen as a wizard canvas, with the main and navigation menus shown
        /// and the rosace menu hidden with no icon.
        /// </summary>
        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get { return TelefiCanvasViewModelType.Wizard; }
        }

        bool ITelefiCanvasShellView.IconContextuelEstVisible
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuNavigationEstVisible
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstActif
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstVisible
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuRosaceEstVisible
        {
            get { return false; }
        }

        IMarche ITelefiCanvasShellView.RosaceIconeMarche
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Pushes the tariff identifier, the client and the co-contractor to the first info zone,
        /// a blank line for each missing value so the layout does not shift.
        /// </summary>
        public void RafraichirZoneInformations1(TarifBOWrapper tarif)
        {
            ZoneInformationContenu zoneInfo = new ZoneInformationContenu();

            if (tarif.TarifIdentifiant.AId)
            {
                zoneInfo.Normal(GlobalResources.IdentifiantTarif, tarif.TarifIdentifiant.ToString());
            }
            else
            {
                zoneInfo.Normal(string.Empty);
            }

            var contractant = tarif.TarifBO.Contractant;
            zoneInfo.Normal(GlobalResources.Client, contractant != null ? contractant.GetDenominationTiers(true, null, true) : string.Empty);

            var coContractant = tarif.TarifBO.CoContractant;
            zoneInfo.Normal(GlobalResources.CoContractant, coContractant != null ? coContractant.GetDenominationTiers(true, null, true) : string.Empty);

            ShellViewModel.GestionZoneInformations1(zoneInfo);
        }

        /// <summary>
        /// Pushes the asset's make, model and purchase prices to the second info zone, a blank line
        /// standing in for any missing make or model.
        /// </summary>
        public void RafraichirZoneInformations2(TarifBOWrapper tarif)
        {
            ZoneInformationContenu zoneInfo = new ZoneInformationContenu();

            // Ligne 1
            if (tarif.TarifBO.Bien.Marque != null)
            {
                zoneInfo.Normal(GlobalResources.Marque, tarif.TarifBO.Bien.Marque.Libelle);
            }
            else
            {
                zoneInfo.Normal(string.Empty);
            }

            // Ligne2
            if (tarif.TarifBO.Bien.Modele != null)
            {
                zoneInfo.Normal(GlobalResources.Modele, tarif.TarifBO.Bien.Modele.Libelle);
            }
            else
            {
                zoneInfo.Normal(string.Empty);
            }

            // Ligne3
            if (tarif.TarifBO.Bien.PrixAchatHT > 0)
            {
                zoneInfo.Normal(GlobalResources.PrixAchatTTC, tarif.TarifBO.Bien.PrixAchatTTC, GlobalResources.Device);

                if (tarif.TarifBO.Bien.PrixAchatHT > 0)
                {
                    zoneInfo.Normal(GlobalResources.PrixAchatHT, tarif.TarifBO.Bien.PrixAchatHT.Value.ToString("N2"), GlobalResources.Device);
                }
                else
                {
                    zoneInfo.Normal(string.Empty);
                }
            }
            else
            {
                // Without a positive pre-tax price, four blank lines are pushed in place of the
                // price lines.
                zoneInfo.Normal(string.Empty);
                zoneInfo.Normal(string.Empty);
                zoneInfo.Normal(string.Empty);
                zoneInfo.Normal(string.Empty);
            }

            this.ShellViewModel.GestionZoneInformations2(zoneInfo);
        }

        #region ITelefiZoneNavigationAction

        /// <summary>
        /// Abandon is refused only when the context is at step 3 and the signature in progress is
        /// finished; in that case the message is shown in the notification zone as the sole error,
        /// and the user stays on the screen.
        /// </summary>
        void ITelefiZoneNavigationAction.Abandonner()
        {
            // Si on est à l'éditique et que la signature est déjà terminée.
            if (SignatureElectroniqueContext.EtapeCourante == 3 && SignatureElectroniqueContext.SignatureEnCoursEstTerminee())
            {
                Erreurs.Clear();
                Erreurs.Add("La Signature Electronique ne peut plus être abandonnée, merci de Cliquer sur le bouton suivant.");
                this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(this.Erreurs, (ICollection<string>)null, (ICollection<string>)null);
                return;
            }
            // Otherwise the portfolio screen is requested; leaving the module goes through
            // NeedToAskQuestion, which can raise the abandon question.
            this.ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
        }

        /// <summary>
        /// Any exception raised by the subclass check is handed to the rescue provider and treated
        /// as "cannot move", so a failing check never lets navigation through.
        /// </summary>
        bool ITelefiNavigatorViewModel.CanOpenNextScreen()
        {
            try
            {
                return PeutPasserAEtapeSuivante();
            }
            catch (Exception e)
            {
                this.GeneralRescueProvider.GeneralRescue(e);
                return false;
            }
        }

        bool ITelefiNavigatorViewModel.CanOpenPreviousScreen()
        {
            try
            {
                return this.PeutPasserAEtapePrecedente();
            }
            catch (Exception e)
            {
                this.GeneralRescueProvider.GeneralRescue(e);
                return false;
            }
        }

        protected abstract bool PeutPasserAEtapePrecedente();
        protected abstract bool PeutPasserAEtapeSuivante();

        bool ITelefiNavigatorViewModel.CanOpenScreen(ViewModelPath path)
        {
            return this.PeutQuitterEcran(path);
        }

        /// <summary>
        /// Default allows leaving towards any path; subclasses override it to hold the user on a
        /// screen.
        /// </summary>
        protected virtual bool PeutQuitterEcran(ViewModelPath path)
        {
            return true;
        }

        void ITelefiZoneNavigationAction.Sauvegarder()
        {
        }

        #endregion ITelefiZoneNavigationAction

        #region ITelefiSupportCustomShutdown

        /// <summary>
        /// Step 4 is treated as the end of the process, so the dialog speaks of returning to the
        /// portfolio rather than abandoning.
        /// </summary>
        string ITelefiSupportCustomShutdown.GetDialogTitre()
        {
            return SignatureElectroniqueContext.EtapeCourante != 4 ? GlobalResources.Abandonner : GlobalResources.RetourPortefeuille;
        }

        string ITelefiSupportCustomShutdown.GetQuestionText()
        {
            return SignatureElectroniqueContext.EtapeCourante != 4 ? GlobalResources.AdandonnerDemat : GlobalResources.RetourPortefeuilleConfirmationMessage;
        }

        /// <summary>
        /// Label and tooltip texts are passed as functions so the resources are read when the
        /// dialog needs them. Answers come out in order, Yes then No.
        /// </summary>
        IEnumerable<PossibleAnswer> ITelefiSupportCustomShutdown.GetPossibleAnswers()
        {
            Func<string> noLabelProvider = () => GlobalResources.Bouton_Non_Contenu;
            Func<string> noTooltipProvider = () => GlobalResources.Bouton_Non_Tooltip;

            Func<string> yesLabelProvider = () => GlobalResources.Bouton_Oui_Contenu;
            Func<string> yesTooltipProvider = () => GlobalResources.Bouton_Oui_Tooltip;

            yield return new PossibleAnswer(
                Answer.Yes(yesLabelProvider, yesTooltipProvider),
                NavigationChoiceForAnswer.CheckSubordinateValidity,
                true,
                () =>
                {
                    // The wait screen is started before the context reset, and the finally block
                    // stops it on success and failure alike.
                    AnswerResult answerResult = null;
                    try
                    {
                        ShellViewModel.EcranAttenteDemarrer();

                        SignatureElectroniqueContext.MiseAZeroSignatureElectroniqueContext();

                        answerResult = new AnswerResult();
                    }
                    catch (Exception)
                    {
                        // The log uses the affair number only when the current tariff identifier
                        // has one, else an empty string.
                        Logger.Error(string.Format("Erreur lors de la suppression des documents Therefore sur l'affaire {0}", SignatureElectroniqueContext.TarifIdentifiantEnCours.ANumeroAffaire ? SignatureElectroniqueContext.TarifIdentifiantEnCours.NumeroAffaire : string.Empty));

                        // A result built with a message reports the abandon as cancelled, while an
                        // empty result lets it go ahead.
                        answerResult = new AnswerResult(GlobalResources.Abandon_Demat_Annule);
                    }
                    finally
                    {
                        // Both info zones and all notifications are emptied even when the reset
                        // failed, so no data from the abandoned tariff stays on screen.
                        ShellViewModel.GestionZoneInformationsVideInformations1();
                        ShellViewModel.GestionZoneInformationsVideInformations2();
                        ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                        ShellViewModel.EcranAttenteArreter();
                    }

                    return answerResult;
                }
                );

            // No checks only that the target can be opened and carries no action beyond an empty
            // result.
            yield return new PossibleAnswer(
                Answer.No(noLabelProvider, noTooltipProvider),
                NavigationChoiceForAnswer.CheckIfOpenable,
                false,
                () => { return new AnswerResult(); }
                );
        }

        /// <summary>
        /// Names the view model that backs the question, whose IsSubordinateValid is checked before
        /// the Yes action.
        /// </summary>
        Type ITelefiSupportCustomShutdown.GetSubordinateViewModelType()
        {
            return typeof(AbandonViewModel);
        }

        /// <summary>
        /// The question is asked only when leaving for another module while a tariff is in
        /// progress; e.g. going to module "GestionPortefeuille" with TarifIdentifiantEnCours set
        /// gives true, while a null path, a target inside "SignatureElectronique" or no tariff in
        /// progress gives false.
        /// </summary>
        bool ITelefiSupportCustomShutdown.NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            return viewModelPathToGo == null
                ? false
                : !string.Equals("SignatureElectronique", viewModelPathToGo.ModuleName)
                  && SignatureElectroniqueContext.TarifIdentifiantEnCours != null;
        }

        #endregion ITelefiSupportCustomShutdown
    }
}
