using System;
using System.Reflection;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources.LocalResources.Commun;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    /// <summary>
    /// Classe qui gère l'arrêt de l'application.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces)]
    public class MontageDossierViewModelCustomShutdown : IMontageDossierViewModelCustomShutdown
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly MontageDossierContext Context;

        private readonly IShellViewModel ShellViewModel;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="shellViewModel">Le shellView Model.</param>
        /// <param name="montageDossierContext">le contexte global du montage de dossier</param>
        public MontageDossierViewModelCustomShutdown(IShellViewModel shellViewModel, MontageDossierContext montageDossierContext)
        {
            if (shellViewModel == null)
            {
                throw new ArgumentNullException(nameof(shellViewModel));
            }
            if (montageDossierContext == null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }
            ShellViewModel = shellViewModel;
            Context = montageDossierContext;
        }

        /// <summary>
        /// Obtient les réponses possibles à la fermeture de l'application.
        /// </summary>
        /// <param name="estEcranTransfert02">si l'ecran actuel est transfert de dossier 02</param>
        public System.Collections.Generic.IEnumerable<PossibleAnswer> GetPossibleAnswers(bool estEcranTransfert02)
        {
            // Saving is offered when either of two conditions holds. If full pricing validation is
            // not required, the plain save check applies. If it is required, the check also takes
            // the transfer-02 flag into account. This method does not test
            // AGestionnaireAffaireEnCours first.
            if ((!Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder() && Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours())
                || (Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder() && Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours(estEcranTransfert02)))
            {
                return GetPossibleAnswerTarificationSauvegardable();
            }
            else
            {
                return GetPossibleAnswerTarificationNonSauvegardable();
            }
        }

        /// <summary>
        /// Titre de la boîte de dialogue.
        /// </summary>
        public string GetDialogTitre()
        {
            return GlobalResources.Sauvegarder;
        }

        /// <summary>
        /// Obtient le texte de la question à afficher dans la boîte de dialogue.
        /// </summary>
        /// <param name="estEcranTransfert02">si l'ecran actuel est transfert de dossier 02</param>
        public string GetQuestionText(bool estEcranTransfert02)
        {
            // With no case manager, the question text is empty. The order of the checks that
            // follow matches GetPossibleAnswers and GetSubordinateViewModelType.
            if (!Context.AGestionnaireAffaireEnCours)
            {
                return string.Empty;
            }
            if (Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder()
                && !Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours(estEcranTransfert02))
            {
                return GlobalResources.Sauvegarder_Tarif_Non_Completement_Valide_Question;
            }
            else
                if (!Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder()
                && !Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours())
            {
                return GlobalResources.Sauvegarder_Tarif_Non_Sauvegardable_Question;
            }
            else
            {
                return GlobalResources.Sauvegarder_Tarif_Question;
            }
        }

        /// <summary>
        /// Si l'on doit afficher une vue custom, obtient le Type du custom view model à utiliser.
        /// </summary>
        /// <param name="estEcranTransfert02">si l'ecran actuel est transfert de dossier 02</param>
        public Type GetSubordinateViewModelType(bool estEcranTransfert02)
        {
            // The custom save view is used only when the pricing can be saved. Both unsavable
            // cases return null, in the same way as the branches in GetPossibleAnswers.
            if (!Context.AGestionnaireAffaireEnCours)
            {
                return null;
            }
            if (!Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder() &&
                !Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours())
            {
                return null;
            }
            if (Context.GestionnaireAffaireEnCours.DoitValiderTouteLaTarificationPourSauvegarder() &&
                !Context.GestionnaireAffaireEnCours.PeutSauvegarderTarificationEnCours(estEcranTransfert02))
            {
                return null;
            }
            return typeof(SauvegardeViewModel);
        }

        /// <summary>
        /// Indique si l'on doit poser une question préalablement à la navigation vers un autre accueil.
        /// </summary>
        /// <param name="viewModelPathToGo">Chemin qui devra être suivi à la demande.</param>
        public bool NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            if (viewModelPathToGo == null)
            {
                return false;
            }

            // Pas de question si on reste au sein du module MontageDossier.
            if (string.Equals("MontageDossier", viewModelPathToGo.ModuleName))
            {
                return false;
            }

            // Pas de question si on va à l'accueil d'outil vente
            if (string.Equals("OutilsAideVente", viewModelPathToGo.ModuleName))
            {
                return false;
            }

            // Leaving with no case manager, or with pricing already saved, asks no question but
            // still resets the shell zones.
            if (!Context.AGestionnaireAffaireEnCours)
            {
                RestaureEtatParDefautShellViewModel();
                return false;
            }
            if (Context.GestionnaireAffaireEnCours.EstTarificationEnCoursSauvegardee())
            {
                RestaureEtatParDefautShellViewModel();
                return false;
            }
            // Si on a une tarification en cours - on doit poser le question de savoir si on sauvegarde ou pas la tarification.
            return true;
        }

        /// <summary>
        /// If the pricing cannot be saved, the user can only confirm or cancel. Ok abandons the
        /// case, resets the shell and then navigates. Cancel keeps everything and does not
        /// navigate.
        /// </summary>
        private System.Collections.Generic.IEnumerable<PossibleAnswer> GetPossibleAnswerTarificationNonSauvegardable()
        {
            yield return new PossibleAnswer(Answer.Ok(() => SauvegardeResource.Bouton_Ok_Contenu, () => SauvegardeResource.Bouton_Ok_Tooltip), NavigationChoiceForAnswer.PerformDefaultNavigation, false,
                                            () =>
                                                {
                                                    Context.AbandonneAffaireEnCours();
                                                    RestaureEtatParDefautShellViewModel();
                                                    return new AnswerResult();
                                                });
            yield return new PossibleAnswer(Answer.Cancel(() => SauvegardeResource.Bouton_Annuler_Contenu, () => SauvegardeResource.Bouton_Annuler_Tooltip), NavigationChoiceForAnswer.DontNavigate, false, () => new AnswerResult());
        }

        /// <summary>
        /// Yes saves and then navigates, No abandons and then navigates, and Cancel stays. Only Yes
        /// passes true as the third argument.
        /// </summary>
        private System.Collections.Generic.IEnumerable<PossibleAnswer> GetPossibleAnswerTarificationSauvegardable()
        {
            yield return new PossibleAnswer(
                Answer.Yes(() => SauvegardeResource.Bouton_Oui_Contenu, () => SauvegardeResource.Bouton_Oui_Tooltip),
                NavigationChoiceForAnswer.PerformDefaultNavigation,
                true,
                () =>
                    {
                        try
                        {
                            // The wait screen is started before saving and is always stopped in
                            // the finally block, including when saving fails.
                            ShellViewModel.EcranAttenteDemarrer();
                            Context.GestionnaireAffaireEnCours.SauvegarderTarification();
                            // The reference is read after the save, so it reflects the identifiers
                            // the save produced.
                            string referenceTarification = Context.GestionnaireAffaireEnCours.Demande.Tarif.Identifiants.ToString();
                            Context.AbandonneAffaireEnCours();
                            return
                                new AnswerResult(
                                    string.Format(
                                        GlobalResources.Sauvegarde_Tarif_OK,
                                        referenceTarification));
                        }
                        catch (Exception exception)
                        {
                            // A save failure is logged and turned into an error message rather
                            // than rethrown, so navigation still proceeds; the unsaved case is kept
                            // in progress.
                            Logger.Warn(m => m("Une erreur s'est produite lors de la sauvegarde de la tarification."), exception);
                            return new AnswerResult(GlobalResources.Sauvegarde_Tarif_Erreur);
                        }
                        finally
                        {
                            // The shell is reset whether the save succeeded or failed; the case is
                            // abandoned only once saved, so a failed save loses no pricing.
                            RestaureEtatParDefautShellViewModel();
                            ShellViewModel.EcranAttenteArreter();
                        }
                    });
            yield return new PossibleAnswer(
                Answer.No(() => SauvegardeResource.Bouton_Non_Contenu, () => SauvegardeResource.Bouton_Non_Tooltip),
                NavigationChoiceForAnswer.PerformDefaultNavigation,
                false,
                () =>
                    {
                        Context.AbandonneAffaireEnCours();
                        RestaureEtatParDefautShellViewModel();
                        return new AnswerResult();
                    });
            yield return new PossibleAnswer(Answer.Cancel(() => SauvegardeResource.Bouton_Annuler_Contenu, () => SauvegardeResource.Bouton_Annuler_Tooltip), NavigationChoiceForAnswer.DontNavigate, false, () => new AnswerResult());
        }

        /// <summary>
        /// This clears the notification zone and both information zones, and restores the default
        /// logo. It is called whenever the module's case is left.
        /// </summary>
        private void RestaureEtatParDefautShellViewModel()
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            ShellViewModel.GestionZoneInformationsVideInformations1();
            ShellViewModel.GestionZoneInformationsVideInformations2();
            ShellViewModel.GestionZoneLogoDefinitParDefaut();
        }
    }
}
