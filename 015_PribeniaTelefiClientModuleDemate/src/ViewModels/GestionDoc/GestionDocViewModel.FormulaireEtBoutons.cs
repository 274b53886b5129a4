/*
 * Builds and refreshes the models behind the document-request screens: a management list whose
 * pieces can be added, edited or abandoned, and a read-only list, both filled from a
 * DossierDematTelefi, the current user's rights and ActionsPossibles. A GetInitialModel method
 * creates an empty model and hands it to the matching Rafraichis method, which fills it and, for
 * the management list, sets the action buttons with no add or edit in progress. When a piece is
 * being added or edited, the two refresh methods reset every piece's buttons and fields, then
 * recompute the list-level action buttons and each group's quick-status controls so that other
 * actions are locked. Both the refresh and export paths walk every group, yielding non-abandoned
 * pieces before abandoned ones. Export turns each piece model into a GestionDocPieceAttendue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Common.Logging;


namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    /// <summary>
    /// Vue modèle gestion documents.
    /// </summary>
    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        #region Méthodes

        /// <summary>
	    /// Demande documents formulaire rafraichis pour ajout piece.
	    /// </summary>
	    /// <param name="piecesJustificatives">The pieces justificatives<see cref="DemandeDocumentPiecesJustificativesModel"/></param>
	    /// <param name="pieceJustificative">The piece justificative<see cref="DemandeDocumentPieceJustificativeModel"/></param>
	    private void DemandeDocumentsFormulaireRafraichisPourAjoutPiece(DemandeDocumentPiecesJustificativesModel piecesJustificatives, DemandeDocumentPieceJustificativeModel pieceJustificative)
        {
            // With no Model nothing is updated, not even the buttons of the piece being added.
            if (Model == null) { return; }

            // Both flags are read before any refresh and are only used to build the tiers choices
            // below.
            var affairePossedeUnCoContractant = piecesJustificatives.AffairePossedeUnCoContractant;
            var affairePossedeUneCaution = piecesJustificatives.AffairePossedeUneCaution;

            // Every piece in every group, abandoned ones included, leaves edit mode and loses
            // Modifier and Abandonner, so no other piece can be changed while a piece is being
            // added.
            DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificatives).ForEach(pj =>
            {
                pj.EstEnCoursDEdition = false;
                pj.BoutonModifier.EstActif = false;
                pj.BoutonAbandonner.EstActif = false;
            });

            // The category is looked up only when CategorieCode has a value; otherwise it stays
            // null and the else branch locks the form.
            var pieceJustificatifCategorie = pieceJustificative.CategorieCode.HasValue ? ReferentielRepository.CategoriesPiece.Get(pieceJustificative.CategorieCode.Value) : default(ICategoriePiece);
            // This flag starts false and is set to false again in the tiers branch, so as written
            // the TiersCode clause of the Valider test below never blocks.
            var autoriserEtatActifBoutonValider = false;
            if (pieceJustificatifCategorie is not null)
            {
                // With a known category the piece list is refreshed and the piece field becomes
                // editable.
                DemandeDocumentsFormulaireRafraichisListePieces(pieceJustificative);
                pieceJustificative.PiecePeutModifier = true;
                // For categories tied to a third party, the tiers field opens and its choices are
                // rebuilt using the affair's co-contractant and caution flags.
                if (pieceJustificatifCategorie.EstLieeATiers())
                {
                    autoriserEtatActifBoutonValider = false;
                    pieceJustificative.TiersPeutModifier = true;
                    DemandeDocumentsFormulaireRafraichisListeTiers(pieceJustificative, affairePossedeUnCoContractant, affairePossedeUneCaution);
                    // With exactly one tiers choice, it is preselected by taking the First member
                    // of its pair as the code.
                    if (pieceJustificative.Tiers.Count == 1)
                        pieceJustificative.TiersCode = pieceJustificative.Tiers.First().First;
                }
                else
                {
                    // Categories not tied to a tiers lock the field and clear any code left from
                    // an earlier category, so a stale tiers is not exported.
                    pieceJustificative.TiersPeutModifier = false;
                    pieceJustificative.TiersCode = string.Empty;
                }
            }
            else
            {
                // Without a category both fields are locked, yet both lists are still refreshed so
                // their choices match the cleared category.
                pieceJustificative.PiecePeutModifier = false;
                DemandeDocumentsFormulaireRafraichisListePieces(pieceJustificative);
                pieceJustificative.TiersPeutModifier = false;
                DemandeDocumentsFormulaireRafraichisListeTiers(pieceJustificative, affairePossedeUnCoContractant, affairePossedeUneCaution);
            }

            // Valider needs a category, a piece code and a non-empty status; for example
            // CategorieCode 3, PieceCode 7 and StatutCode "" leaves it disabled.
            pieceJustificative.BoutonValider.EstActif = pieceJustificative.CategorieCode.HasValue && pieceJustificative.PieceCode.HasValue && !String.IsNullOrEmpty(pieceJustificative.StatutCode) && (!autoriserEtatActifBoutonValider || !String.IsNullOrEmpty(pieceJustificative.TiersCode));
            // Annuler stays enabled whatever the form holds, so the user can always leave the add
            // form.
            pieceJustificative.BoutonAnnuler.EstActif = true;
        }

        /// <summary>
	    /// Demande documents formulaire rafraichis pour modification piece.
	    /// </summary>
	    /// <param name="piecesJustificatives">The pieces justificatives<see cref="DemandeDocumentPiecesJustificativesModel"/></param>
	    private void DemandeDocumentsFormulaireRafraichisPourModificationPiece(DemandeDocumentPiecesJustificativesModel piecesJustificatives)
        {
            // This list-level flag disables the buttons of every row that is not being edited.
            var pieceEnCoursDEdition = piecesJustificatives.PieceEnCoursDEdition;
            var peutModifierListePieces = piecesJustificatives.PeutModifierListePieces;
            // Only the first piece marked EstEnCoursDEdition, in group order, keeps edit mode; any
            // later marked piece falls into the else branch and is reset.
            var existeDejaPieceEnCoursDEdition = false;
            foreach (var pieceJustificative in DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificatives))
            {
                // When the list cannot be modified, every piece goes through the reset branch,
                // even one marked as being edited.
                if (peutModifierListePieces && !existeDejaPieceEnCoursDEdition && pieceJustificative.EstEnCoursDEdition)
                {
                    existeDejaPieceEnCoursDEdition = true;
                    // The edited row hides its quick status controls and shows Valider and Annuler
                    // in place of Modifier and Abandonner.
                    pieceJustificative.ToggleStatut.EstVisible = false;
                    pieceJustificative.CheckboxStatut.EstVisible = false;

                    pieceJustificative.BoutonValider.EstVisible = true;
                    // Valider becomes active only once the piece has unsaved changes.
                    pieceJustificative.BoutonValider.EstActif = pieceJustificative.IsDirty;
                    pieceJustificative.BoutonAnnuler.EstVisible = true;
                    pieceJustificative.BoutonAnnuler.EstActif = true;
                    pieceJustificative.BoutonModifier.EstVisible = false;
                    pieceJustificative.BoutonModifier.EstActif = false;
                    pieceJustificative.BoutonAbandonner.EstVisible = false;
                    pieceJustificative.BoutonAbandonner.EstActif = false;

                    // The status at this refresh is kept as the previous status, which export
                    // later sends as StatutPrecedent.
                    pieceJustificative.StatutPrecedentCode = pieceJustificative.StatutCode;
                    pieceJustificative.CommentairePeutModifier = true;
                    pieceJustificative.StatutPeutModifier = true;
                    // The edited row can pick any status except the abandoned one, as code and
                    // label pairs.
                    pieceJustificative.Statuts = ReferentielRepository.StatutsPiece.GetAllStatutExceptAbandonnee().ToBindableCollection(s => new Pair<string, string>(s.Code, s.Libelle));
                }
                else
                {
                    // Every other row is forced out of edit mode and its comment and status fields
                    // are locked.
                    pieceJustificative.EstEnCoursDEdition = false;
                    pieceJustificative.CommentairePeutModifier = false;
                    pieceJustificative.StatutPeutModifier = false;

                    // Visibility follows the display mode and the edit right, while enabling
                    // follows the mode and whether a piece is being edited, so a hidden control
                    // may still be flagged active.
                    pieceJustificative.ToggleStatut.EstVisible = piecesJustificatives.ModeToggleStatutVisible && peutModifierListePieces;
                    pieceJustificative.ToggleStatut.EstActif = piecesJustificatives.ModeToggleStatutVisible && !pieceEnCoursDEdition;
                    pieceJustificative.CheckboxStatut.EstVisible = piecesJustificatives.ModeCheckboxStatutVisible && peutModifierListePieces;
                    pieceJustificative.CheckboxStatut.EstActif = piecesJustificatives.ModeCheckboxStatutVisible && !pieceEnCoursDEdition;

                    pieceJustificative.BoutonValider.EstVisible = false;
                    pieceJustificative.BoutonValider.EstActif = false;
                    pieceJustificative.BoutonAnnuler.EstVisible = false;
                    pieceJustificative.BoutonAnnuler.EstActif = false;
                    // Modifier and Abandonner appear only with the edit right and are greyed while
                    // any piece is being edited.
                    pieceJustificative.BoutonModifier.EstVisible = peutModifierListePieces;
                    pieceJustificative.BoutonModifier.EstActif = !pieceEnCoursDEdition;
                    pieceJustificative.BoutonAbandonner.EstVisible = peutModifierListePieces;
                    pieceJustificative.BoutonAbandonner.EstActif = !pieceEnCoursDEdition;

                    // Quick validation of a row needs the edit right and no piece being edited.
                    pieceJustificative.PeutValiderInvalider = peutModifierListePieces && !pieceEnCoursDEdition;
                }
            }
            // The action buttons are refreshed only when Model exists, with no add in progress and
            // the modification flag set when an edited row was found.
            if (Model != null)
                DemandeDocumentsGereVisibleActifPourBoutonsAction(Model.DemandeDocumentsGestionListeModel, false, existeDejaPieceEnCoursDEdition);
            // Group controls are refreshed even when Model is null, using the same flags.
            DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(piecesJustificatives, false, existeDejaPieceEnCoursDEdition);
        }

        /// <summary>
	    /// Demande documents gere visible actif pour boutons action.
	    /// </summary>
	    /// <param name="model">The model<see cref="DemandeDocumentsGestionListeModel"/></param>
	    /// <param name="estEnCoursAjoutPiece">The estEnCoursAjoutPiece<see cref="bool"/></param>
	    /// <param name="estEnCoursModificationPiece">The estEnCoursModificationPiece<see cref="bool"/></param>
	    private void DemandeDocumentsGereVisibleActifPourBoutonsAction(DemandeDocumentsGestionListeModel model, bool estEnCoursAjoutPiece, bool estEnCoursModificationPiece)
        {
            // Most buttons below depend on the right to modify the piece list.
            var peutModifierListeDePieces = model.PiecesJustificatives.PeutModifierListePieces;

            // Each button state is created when missing, so this works both on a fresh model and
            // on one refreshed again.
            if (model.PiecesJustificatives.BoutonNouvellePieceAttendue == null)
                model.PiecesJustificatives.BoutonNouvellePieceAttendue = new EtatBoutonModel();

            // A new expected piece can be requested only with the edit right and when no add or
            // edit is in progress.
            model.PiecesJustificatives.BoutonNouvellePieceAttendue.EstActif = peutModifierListeDePieces && !estEnCoursAjoutPiece && !estEnCoursModificationPiece;

            if (model.PiecesJustificatives.BoutonPiecesJustificativesValiderLesStatuts == null)
                model.PiecesJustificatives.BoutonPiecesJustificativesValiderLesStatuts = new EtatBoutonModel();

            // Validating all statuses is offered only in checkbox mode and with the edit right.
            model.PiecesJustificatives.BoutonPiecesJustificativesValiderLesStatuts.EstVisible = model.PiecesJustificatives.ModeCheckboxStatutVisible && peutModifierListeDePieces;
            model.PiecesJustificatives.BoutonPiecesJustificativesValiderLesStatuts.EstActif =
                model.PiecesJustificatives.ModeCheckboxStatutVisible && peutModifierListeDePieces
                && !estEnCoursAjoutPiece && !estEnCoursModificationPiece;

            if (model.BoutonOuvrirTherefore == null)
                model.BoutonOuvrirTherefore = new EtatBoutonModel();
            // Visibility and enabling use different user rights, and enabling also needs the
            // external tool to be detected, so the button can be shown but greyed.
            model.BoutonOuvrirTherefore.EstVisible = TelefiGlobalContext.AUtilisateurEnCours
                    && TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocSuiviDocumentModification;
            model.BoutonOuvrirTherefore.EstActif = TelefiGlobalContext.AUtilisateurEnCours
                    && TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocumentsDematerialises
                    && GestionDocContext.ADetecteOutilTherefore()
                    && !estEnCoursAjoutPiece
                    && !estEnCoursModificationPiece;


            if (model.BoutonOuvrirFaxAccord == null)
                model.BoutonOuvrirFaxAccord = new EtatBoutonModel();
            // Shown when the dossier allows printing the financing approval; when shown it is
            // active unless an add or edit is in progress.
            model.BoutonOuvrirFaxAccord.EstVisible = ActionsPossibles.ImprimerAccordFinancement;
            model.BoutonOuvrirFaxAccord.EstActif = model.BoutonOuvrirFaxAccord.EstVisible
                                                         && !estEnCoursAjoutPiece
                                                         && !estEnCoursModificationPiece;

            if (model.BoutonInversionFlagDematerialisee == null)
                model.BoutonInversionFlagDematerialisee = new EtatBoutonModel();
            // Enabling needs EstTarificationTransfereeEkip to be explicitly false; null, meaning
            // no tarif, disables it just as true does.
            model.BoutonInversionFlagDematerialisee.EstVisible = TelefiGlobalContext.AUtilisateurEnCours
                                                                 && TelefiGlobalContext.UtilisateurEnCours.IsActif_InversionManuelleFlagDematerialisee;
            model.BoutonInversionFlagDematerialisee.EstActif = TelefiGlobalContext.AUtilisateurEnCours
                                                               && TelefiGlobalContext.UtilisateurEnCours.IsActif_InversionManuelleFlagDematerialisee
                                                               && model.EstTarificationTransfereeEkip.HasValue
                                                               && !model.EstTarificationTransfereeEkip.Value
                                                               && !estEnCoursAjoutPiece && !estEnCoursModificationPiece;

            if (model.BoutonOuvrirFicheControle == null)
                model.BoutonOuvrirFicheControle = new EtatBoutonModel();
            // The control sheet button follows the edit right like the new-piece button.
            model.BoutonOuvrirFicheControle.EstVisible = peutModifierListeDePieces;
            model.BoutonOuvrirFicheControle.EstActif = peutModifierListeDePieces && !estEnCoursAjoutPiece && !estEnCoursModificationPiece;

          
            if (model.BoutonInversionFlagDematerialisee == null)
                model.BoutonInversionFlagDematerialisee = new EtatBoutonModel();

            if (model.BoutonDemanderArchivage == null)
                model.BoutonDemanderArchivage = new EtatBoutonModel();
            // Archiving follows its ActionsPossibles flag, greyed during an add or edit.
            model.BoutonDemanderArchivage.EstVisible = ActionsPossibles.DemanderArchivage;
            model.BoutonDemanderArchivage.EstActif = model.BoutonDemanderArchivage.EstVisible
                                                                 && !estEnCoursAjoutPiece
                                                                 && !estEnCoursModificationPiece;

            if (model.BoutonControleContrat == null)
                model.BoutonControleContrat = new EtatBoutonModel();
            // Contract control depends only on ActionsPossibles and is not locked by an add or
            // edit in progress.
            model.BoutonControleContrat.EstActif = ActionsPossibles.ControleContrat;
            model.BoutonControleContrat.EstVisible = ActionsPossibles.ControleContrat;
        }

        /// <summary>
	    /// Demande documents gere visible actif pour groupe modification rapide statut model.
	    /// </summary>
	    /// <param name="demandeDocumentPiecesJustificativesModel">The demandeDocumentPiecesJustificativesModel<see cref="DemandeDocumentPiecesJustificativesModel"/></param>
	    /// <param name="estEnCoursAjoutPiece">The estEnCoursAjoutPiece<see cref="bool"/></param>
	    /// <param name="estEnCoursModificationPiece">The estEnCoursModificationPiece<see cref="bool"/></param>
	    private void DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(DemandeDocumentPiecesJustificativesModel demandeDocumentPiecesJustificativesModel, bool estEnCoursAjoutPiece, bool estEnCoursModificationPiece)
        {
            // Without groups there are no group controls to update.
            var groupes = demandeDocumentPiecesJustificativesModel.GroupesDePieces;
            if (groupes == null) { return; }

            foreach (var groupe in groupes)
            {
                // Each group receives the list-level flags, since a group does not hold them
                // itself.
                DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(groupe, demandeDocumentPiecesJustificativesModel.PeutModifierListePieces, demandeDocumentPiecesJustificativesModel.ModeToggleStatutVisible, demandeDocumentPiecesJustificativesModel.ModeCheckboxStatutVisible, estEnCoursAjoutPiece, estEnCoursModificationPiece);
            }
        }

        /// <summary>
	    /// Demande documents gere visible actif pour groupe modification rapide statut model.
	    /// </summary>
	    /// <param name="groupe">The groupe<see cref="DemandeDocumentPiecesJustificativesGroupeModel"/></param>
	    /// <param name="peutModifierListePieces">The peutModifierListePieces<see cref="bool"/></param>
	    /// <param name="modeToggleStatutVisible">The modeToggleStatutVisible<see cref="bool"/></param>
	    /// <param name="modeCheckboxStatutVisible">The modeCheckboxStatutVisible<see cref="bool"/></param>
	    /// <param name="estEnCoursAjoutPiece">The estEnCoursAjoutPiece<see cref="bool"/></param>
	    /// <param name="estEnCoursModificationPiece">The estEnCoursModificationPiece<see cref="bool"/></param>
	    private void DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(
            DemandeDocumentPiecesJustificativesGroupeModel groupe, bool peutModifierListePieces, 
            bool modeToggleStatutVisible, bool modeCheckboxStatutVisible, bool estEnCoursAjoutPiece, bool estEnCoursModificationPiece)
        {
            // True when the group has at least one non-abandoned piece; a group where all pieces
            // are abandoned, or that has none, keeps its controls disabled.
            var aAuMoinsUnElementNonAbandonnee = !groupe.NonAbandonnees.IsNullOrEmpty();

            // Visibility depends only on mode and right; enabling also needs a non-abandoned piece
            // and no add or edit in progress.
            groupe.ToggleStatut.EstVisible = modeToggleStatutVisible && peutModifierListePieces;
            groupe.ToggleStatut.EstActif = modeToggleStatutVisible && peutModifierListePieces && aAuMoinsUnElementNonAbandonnee
                && !estEnCoursAjoutPiece
                && !estEnCoursModificationPiece;

            // The checkbox follows the same rules as the toggle, using the checkbox mode.
            groupe.CheckboxStatut.EstVisible = modeCheckboxStatutVisible && peutModifierListePieces;
            groupe.CheckboxStatut.EstActif = modeCheckboxStatutVisible && peutModifierListePieces && aAuMoinsUnElementNonAbandonnee
                && !estEnCoursAjoutPiece
                && !estEnCoursModificationPiece;
        }

        /// <summary>
	    /// The DemandeDocumentsGestionListeGetInitialModel.
	    /// </summary>
	    /// <param name="dossierDematTelefi">The dossierDematTelefi<see cref="DossierDematTelefi"/></param>
	    /// <returns>The <see cref="DemandeDocumentsGestionListeModel"/></returns>
	    private DemandeDocumentsGestionListeModel DemandeDocumentsGestionListeGetInitialModel(DossierDematTelefi dossierDematTelefi)
        {
            // The empty model is filled by the refresh method, so the initial and refreshed states
            // are built by the same code.
            var model = new DemandeDocumentsGestionListeModel();
            DemandeDocumentsGestionListeRafraichisModel(ref model, dossierDematTelefi);
            return model;
        }

        /// <summary>
	    /// The DemandeDocumentsGestionListeRafraichisModel.
	    /// </summary>
	    /// <param name="model">The model<see cref="DemandeDocumentsGestionListeModel"/></param>
	    /// <param name="dossierDematTelefi">The dossierDematTelefi<see cref="DossierDematTelefi"/></param>
	    private void DemandeDocumentsGestionListeRafraichisModel(
            ref DemandeDocumentsGestionListeModel model, DossierDematTelefi dossierDematTelefi)
        {
            // Without a current user the right counts as missing and the whole management section
            // is hidden.
            var possedeDroitModifierPieces = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocModificationPieces;
            model.EstVisible = possedeDroitModifierPieces;
            // The dematerialised flag reads TarifBO only after ATarifBO is checked, as does the
            // unblock setting below.
            model.EstAffaireDematerialisee = dossierDematTelefi.TarifBOWrapper.ATarifBO && dossierDematTelefi.TarifBOWrapper.TarifBO.IsAffaireDematerialisee;
            // Null when the dossier has no tarif, which disables the flag inversion button.
            model.EstTarificationTransfereeEkip = EstTarificationTransfereeEkip(dossierDematTelefi);
            // A missing setting counts as false.
            model.SEEstDebloquePI = dossierDematTelefi.TarifBOWrapper.ATarifBO && dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.SEDeblocagePIActif.GetValueOrDefault();

            var possedeDroitModificationPieces = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocModificationPieces;
            // The piece list is rebuilt on every refresh, with editing allowed only for users
            // holding the modification right.
            model.PiecesJustificatives = DemandeDocumentPiecesJustificativesGetInitialModel(dossierDematTelefi, possedeDroitModificationPieces);
            // Must run after PiecesJustificatives is assigned, because it reads the edit right and
            // modes from it; no add or edit is in progress at this point.
            DemandeDocumentsGereVisibleActifPourBoutonsAction(model, false, false);

            // The unblock state is created once, then enabled and shown from the dossier's
            // DebloquerPieceIdentite action.
            if (model.SEDebloquerPI == null)
                model.SEDebloquerPI = new DebloquerPieceIdentiteModel();
            model.SEDebloquerPI.EstActif = dossierDematTelefi.ActionsPossibles.DebloquerPieceIdentite;
            model.SEDebloquerPI.EstVisible = dossierDematTelefi.ActionsPossibles.DebloquerPieceIdentite;
        }

        /// <summary>
	    /// The DemandeDocumentsGestionListeReactualiseZonesInformations.
	    /// </summary>
	    /// <param name="demandeDocumentsGestionListeModel">The demandeDocumentsGestionListeModel<see cref="DemandeDocumentsGestionListeModel"/></param>
	    private void DemandeDocumentsGestionListeReactualiseZonesInformations(ref DemandeDocumentsGestionListeModel demandeDocumentsGestionListeModel)
        {
        }

        /// <summary>
	    /// The DemandeDocumentsLectureListeGetInitialModel.
	    /// </summary>
	    /// <param name="dossierDematTelefi">The dossierDematTelefi<see cref="DossierDematTelefi"/></param>
	    /// <returns>The <see cref="DemandeDocumentsLectureListeModel"/></returns>
	    private DemandeDocumentsLectureListeModel DemandeDocumentsLectureListeGetInitialModel(DossierDematTelefi dossierDematTelefi)
        {
            // Same pattern as the management list: an empty model filled by its refresh method.
            var model = new DemandeDocumentsLectureListeModel();
            DemandeDocumentsLectureListeRafraichisModel(ref model, dossierDematTelefi);
            return model;
        }

        /// <summary>
	    /// The DemandeDocumentsLectureListeRafraichisModel.
	    /// </summary>
	    /// <param name="model">The model<see cref="DemandeDocumentsLectureListeModel"/></param>
	    /// <param name="dossierDematTelefi">The dossierDematTelefi<see cref="DossierDematTelefi"/></param>
	    private void DemandeDocumentsLectureListeRafraichisModel(
            ref DemandeDocumentsLectureListeModel model, DossierDematTelefi dossierDematTelefi)
        {
            // The read-only list is visible only to a current user holding the read-only tracking
            // right.
            model.EstVisible = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocSuiviDocumentLectureSeule;
            if (model.BoutonOuvrirPopupVivaContact == null)
                model.BoutonOuvrirPopupVivaContact = new EtatBoutonModel();
            // The browser list is built once from every known browser and kept across refreshes.
            if (model.Navigateurs == null)
                model.Navigateurs = new BindableCollection<NavigateurModel>(Browsers.All.ToEnumerableOfNavigateurModel());
            // The contact popup is both shown and enabled from the same dossier action flag.
            model.BoutonOuvrirPopupVivaContact.EstVisible = dossierDematTelefi.ActionsPossibles.AccederAVivaContact;
            model.BoutonOuvrirPopupVivaContact.EstActif = dossierDematTelefi.ActionsPossibles.AccederAVivaContact;

            if (model.BoutonTelechargerJustificatifs == null)
                model.BoutonTelechargerJustificatifs = new EtatBoutonModel();
            // Visibility adds a tarif condition, namely that the client deposit space has been
            // opened at least once; enabling checks only the user, so the tarif condition only
            // hides the button.
            model.BoutonTelechargerJustificatifs.EstVisible =  TelefiGlobalContext.AUtilisateurEnCours
                 && (TelefiGlobalContext.UtilisateurEnCours.EstConcession() 
                     || TelefiGlobalContext.UtilisateurEnCours.EstConcessionMultiSite())
                 && TelefiGlobalContext.UtilisateurEnCours.IsActif_DematClient
                 && dossierDematTelefi.TarifBOWrapper.ATarifBO
                 && dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.DematEspaceDepotClientAEteOuvertAuMoinsUneFoisEstActive;
            model.BoutonTelechargerJustificatifs.EstActif =
                 TelefiGlobalContext.AUtilisateurEnCours
                 && (TelefiGlobalContext.UtilisateurEnCours.EstConcession() 
                     || TelefiGlobalContext.UtilisateurEnCours.EstConcessionMultiSite()) 
                 && TelefiGlobalContext.UtilisateurEnCours.IsActif_DematClient;

            // Pieces are built with editing disallowed, since this list is read-only.
            model.PiecesJustificatives = DemandeDocumentPiecesJustificativesGetInitialModel(dossierDematTelefi, false);
        }

        /// <summary>
	    /// The DemandeDocumentsLectureListeReactualiseZonesInformations.
	    /// </summary>
	    /// <param name="demandeDocumentsLectureListeModel">The demandeDocumentsLectureListeModel<see cref="DemandeDocumentsLectureListeModel"/></param>
	    private void DemandeDocumentsLectureListeReactualiseZonesInformations(ref DemandeDocumentsLectureListeModel demandeDocumentsLectureListeModel)
        {
        }

        /// <summary>
        /// The DemandeDocumentsObtientGestionDocPieceAttendue.
        /// </summary>
        /// <param name="pieceJustificativeModel">The pieceJustificativeModel<see cref="DemandeDocumentPieceJustificativeModel"/></param>
        /// <returns>The <see cref="GestionDocPieceAttendue"/></returns>
        private GestionDocPieceAttendue DemandeDocumentsObtientGestionDocPieceAttendue(DemandeDocumentPieceJustificativeModel pieceJustificativeModel)
        {
            // Maps each model field to its business field; the tiers code becomes RoleTiersCode
            // and the category type becomes TypeACQCode.
            return new GestionDocPieceAttendue
            {
                Id = pieceJustificativeModel.Id,
                Code = pieceJustificativeModel.PieceCode,
                CategorieACQCode = pieceJustificativeModel.CategorieCode,
                TypeACQCode = pieceJustificativeModel.CategorieTypeCode,
                RoleTiersCode = pieceJustificativeModel.TiersCode,
                TypeDossier = pieceJustificativeModel.TypeDossierCode,
                Libelle = pieceJustificativeModel.Libelle,
                Statut = pieceJustificativeModel.StatutCode,
                StatutPrecedent = pieceJustificativeModel.StatutPrecedentCode,
                Commentaire = pieceJustificativeModel.Commentaire
            };
        }

        /// <summary>
        /// The DemandeDocumentsObtientListeGestionDocPieceAttendue.
        /// </summary>
        /// <param name="piecesJustificatives">The piecesJustificatives<see cref="DemandeDocumentPiecesJustificativesModel"/></param>
        /// <returns>The <see cref="IEnumerable{GestionDocPieceAttendue}"/></returns>
        private IEnumerable<GestionDocPieceAttendue> DemandeDocumentsObtientListeGestionDocPieceAttendue(DemandeDocumentPiecesJustificativesModel piecesJustificatives)
        {
            // Iterator method: these null checks run only when the result is enumerated, and
            // either null yields an empty sequence.
            if (piecesJustificatives == null)
                yield break;
            if (piecesJustificatives.GroupesDePieces == null)
                yield break;

            foreach (var groupeDePieces in piecesJustificatives.GroupesDePieces)
            {
                // Groups are flattened in order through the per-group overload below.
                foreach (var piecesJustificatifsDuGroupe in DemandeDocumentsObtientListeGestionDocPieceAttendue(groupeDePieces))
                    yield return piecesJustificatifsDuGroupe;
            }
        }

        /// <summary>
        /// The DemandeDocumentsObtientListeGestionDocPieceAttendue.
        /// </summary>
        /// <param name="piecesJustificativesGroupe">The piecesJustificativesGroupe<see cref="DemandeDocumentPiecesJustificativesGroupeModel"/></param>
        /// <returns>The <see cref="IEnumerable{GestionDocPieceAttendue}"/></returns>
        private IEnumerable<GestionDocPieceAttendue> DemandeDocumentsObtientListeGestionDocPieceAttendue(DemandeDocumentPiecesJustificativesGroupeModel piecesJustificativesGroupe)
        {
            // A null group yields nothing; otherwise non-abandoned pieces come before abandoned
            // ones.
            if (piecesJustificativesGroupe == null)
                yield break;

            // Each list is skipped when null, so a group may hold just one of the two.
            if (piecesJustificativesGroupe.NonAbandonnees != null)
            {
                foreach (var pieceJustificative in piecesJustificativesGroupe.NonAbandonnees)
                {
                    var gestionDocPieceAttendue = DemandeDocumentsObtientGestionDocPieceAttendue(pieceJustificative);
                    yield return gestionDocPieceAttendue;
                }
            }

            if (piecesJustificativesGroupe.Abandonnees != null)
            {
                foreach (var pieceJustificative in piecesJustificativesGroupe.Abandonnees)
                {
                    var gestionDocPieceAttendue = DemandeDocumentsObtientGestionDocPieceAttendue(pieceJustificative);
                    yield return gestionDocPieceAttendue;
                }
            }
        }

        /// <summary>
	    /// The DemandeDocumentsObtientListePieceJustificativeModel.
	    /// </summary>
	    /// <param name="piecesJustificatives">The piecesJustificatives<see cref="DemandeDocumentPiecesJustificativesModel"/></param>
	    /// <returns>The <see cref="IEnumerable{DemandeDocumentPieceJustificativeModel}"/></returns>
	    private IEnumerable<DemandeDocumentPieceJustificativeModel> DemandeDocumentsObtientListePieceJustificativeModel(DemandeDocumentPiecesJustificativesModel piecesJustificatives)
        {
            // Iterator method: pieces are yielded lazily, so setting them while iterating changes
            // the live models.
            var groupesDePieces = piecesJustificatives.GroupesDePieces;
            if (groupesDePieces == null)
                yield break;

            foreach (var groupeDePieces in groupesDePieces)
            {
                var piecesDuGroupe = groupeDePieces.NonAbandonnees;
                // Empty or null lists are skipped, and null entries inside them are dropped below.
                if (!piecesDuGroupe.IsNullOrEmpty())
                    foreach (var pieceJustificativeModel in piecesDuGroupe)
                    {
                        if (pieceJustificativeModel != null)
                            yield return pieceJustificativeModel;
                    }

                piecesDuGroupe = groupeDePieces.Abandonnees;
                if (!piecesDuGroupe.IsNullOrEmpty())
                    foreach (var pieceJustificativeModel in piecesDuGroupe)
                    {
                        if (pieceJustificativeModel != null)
                            yield return pieceJustificativeModel;
                    }
            }
        }

        /// <summary>
	    /// The EstTarificationTransfereeEkip.
	    /// </summary>
	    /// <param name="dossierDematTelefi">The dossierDematTelefi<see cref="DossierDematTelefi"/></param>
	    /// <returns>The <see cref="bool?"/></returns>
	    private bool? EstTarificationTransfereeEkip(DossierDematTelefi dossierDematTelefi)
        {
            // Three-state result: null when the dossier, its wrapper or its tarif is missing.
            if (dossierDematTelefi == null) return null;
            if (dossierDematTelefi.TarifBOWrapper == null) return null;
            if (!dossierDematTelefi.TarifBOWrapper.ATarifBO) return null;

            // Transferred means the tarif has an affair number; for example a null or empty
            // NoAffaire gives false.
            return !String.IsNullOrEmpty(dossierDematTelefi.TarifBOWrapper.TarifBO.NoAffaire);
        }

        #endregion
    }
}
