namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Messagerie;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.Collections;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;

    /// <summary>Description résumée pour GestionDocViewModel.</summary>
    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        #region Méthodes
        #region Demande Documents - Pièce En Ajout En Modification En Validation

        /// <summary>Demande documents - Pièce - En ajout - Annulé.</summary>
        /// <param name="model">Le model.</param>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsPieceEnAjoutAnnule(DemandeDocumentPieceJustificativeModel model)
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            // Gestion des boutons du formulaire d'ajout de Pièce
            model.BoutonModifier.EstVisible = false;
            model.BoutonModifier.EstActif = false;
            model.BoutonAbandonner.EstVisible = false;
            model.BoutonAbandonner.EstActif = false;
            model.BoutonValider.EstVisible = false;
            model.BoutonValider.EstActif = false;
            model.BoutonAnnuler.EstVisible = false;
            model.BoutonAnnuler.EstActif = false;
            model.EstEnCoursDEdition = false;

            DemandeDocumentPiecesJustificativesModel piecesJustificativesModel = model.PiecesJustificatives;
            // The new-piece button and every row control come back only when the list itself can
            // be changed; otherwise they stay off after the cancel.
            piecesJustificativesModel.BoutonNouvellePieceAttendue.EstActif = piecesJustificativesModel.PeutModifierListePieces;
            bool peutModifierListePieces = piecesJustificativesModel.PeutModifierListePieces;

            // Annulation complet -> OK. Tous les boutons des lignes de pièce + groupes de pièces sont à leur état initial.
            piecesJustificativesModel.PieceEnCoursDEdition = false;
            // Gestion du détail pour les modifications Annulés
            DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificativesModel)
                .ForEach(pj =>
                        {
                            pj.EstEnCoursDEdition = false;
                            pj.BoutonModifier.EstActif = peutModifierListePieces;
                            pj.BoutonAbandonner.EstActif = peutModifierListePieces;
                            pj.ToggleStatut.EstActif = peutModifierListePieces;
                            pj.CheckboxStatut.EstActif = peutModifierListePieces;
                            pj.PeutValiderInvalider = peutModifierListePieces;
                            // The required status stays visible whatever the rights are; only the
                            // controls that act on it depend on them.
                            pj.PeutVisualiserStatutRequisNonRequis = true;
                        });
            //// Gestion des Boutons Actions
            if (Model != null)
            {
                DemandeDocumentsGereVisibleActifPourBoutonsAction(Model.DemandeDocumentsGestionListeModel, false, false);
            }

            // Gestion des boutons pour les modifications en Cours pour Actions Modification Rapide des Mises à jour Radio Boutons des Requis Etats des Pièces avec Etape suivante.
            BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel> itemsGroup = piecesJustificativesModel.GroupesDePieces;
            if (itemsGroup != null)
            {
                itemsGroup.ForEach(g =>
                {
                    // Every group leaves add mode, not only the group where the add began, because
                    // the cancel is not told which group that was.
                    g.EstGroupeEnCoursDAjout = false;
                });
            }

            DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(piecesJustificativesModel, false, false);
        }

        /// <summary>Demande documents pièce initialisé au clic sur le Bouton Nouvelle Pièce Attendue</summary>
        public void DemandeDocumentsPieceEnAjoutInitialise()
        {
            if (Model == null)
            {
                return;
            }

            DemandeDocumentsGestionListeModel demandeDocumentsGestionListeModel = Model.DemandeDocumentsGestionListeModel;
            DemandeDocumentsGereVisibleActifPourBoutonsAction(demandeDocumentsGestionListeModel, estEnCoursAjoutPiece: true, estEnCoursModificationPiece: false);

            // Le model de la liste des pièces dans la vue
            DemandeDocumentPiecesJustificativesModel piecesJustificativesModel = demandeDocumentsGestionListeModel.PiecesJustificatives;

            // Le formulaire de saisi des informations (affichés en ligne à la première ligne du tableau des pièces)
            DemandeDocumentPieceJustificativeModel demandeDocumentPieceJustificativeModel = piecesJustificativesModel.FormulairePieceJustificative;

            demandeDocumentPieceJustificativeModel.Id = null;
            // A piece that is not yet saved has no back-office Id, so a new client-side Guid tells
            // this row apart from saved pieces.
            demandeDocumentPieceJustificativeModel.IdLocal = Guid.NewGuid().ToString();  // Vu qu'il n'est pas passé au backoffice, il n'a pas d'ID et on en crée un côté Client
            demandeDocumentPieceJustificativeModel.CategorieCode = null;
            demandeDocumentPieceJustificativeModel.CategorieLibelle = string.Empty;
            demandeDocumentPieceJustificativeModel.CategorieTypeCode = null;
            demandeDocumentPieceJustificativeModel.Categories = ReferentielRepository.CategoriesPiece.GetAllSelectionnablesEnAjout().ToBindableCollection(c => new Pair<int, string>(c.Code, c.Libelle));
            demandeDocumentPieceJustificativeModel.CategoriePeutModifier = true;
            demandeDocumentPieceJustificativeModel.PieceCode = null;
            DemandeDocumentsFormulaireRafraichisListePieces(demandeDocumentPieceJustificativeModel);
            demandeDocumentPieceJustificativeModel.TiersCode = null;
            DemandeDocumentsFormulaireRafraichisListeTiers(demandeDocumentPieceJustificativeModel, piecesJustificativesModel.AffairePossedeUnCoContractant, piecesJustificativesModel.AffairePossedeUneCaution);
            // A new piece always starts as pending. Its status list leaves out the abandoned
            // status, so a piece cannot be created already abandoned.
            demandeDocumentPieceJustificativeModel.StatutCode = ReferentielRepository.StatutsPiece.EnAttente.Code;
            demandeDocumentPieceJustificativeModel.StatutLibelle = ReferentielRepository.StatutsPiece.EnAttente.Libelle;
            demandeDocumentPieceJustificativeModel.Statuts = ReferentielRepository.StatutsPiece.GetAllStatutExceptAbandonnee().ToBindableCollection(s => new Pair<string, string>(s.Code, s.Libelle));
            demandeDocumentPieceJustificativeModel.StatutPeutModifier = true;
            demandeDocumentPieceJustificativeModel.Commentaire = string.Empty;
            demandeDocumentPieceJustificativeModel.CommentairePeutModifier = true;
            demandeDocumentPieceJustificativeModel.EstEnCoursDEdition = true;

            // Gestion d'état des Buttons se trouvant dans la ligne (Validé | Annulé)
            demandeDocumentPieceJustificativeModel.BoutonModifier.EstVisible = false;
            demandeDocumentPieceJustificativeModel.BoutonModifier.EstActif = false;
            demandeDocumentPieceJustificativeModel.BoutonAbandonner.EstVisible = false;
            demandeDocumentPieceJustificativeModel.BoutonAbandonner.EstActif = false;
            demandeDocumentPieceJustificativeModel.BoutonValider.EstVisible = true;
            // Valider stays off until every field is filled; enabling it is left to the form's own
            // change handling.
            demandeDocumentPieceJustificativeModel.BoutonValider.EstActif = false; // Initialement pas activé tant que tous les champs ne sont pas remplis
            demandeDocumentPieceJustificativeModel.BoutonAnnuler.EstVisible = true;
            demandeDocumentPieceJustificativeModel.BoutonAnnuler.EstActif = true;

            // Gestion du détail pour empêcher à l'instant de l'ajout d'une pièce de fonctionner sur d'autres boutons d'une pièce
            DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificativesModel)
                .ForEach(pj =>
                        {
                            pj.EstEnCoursDEdition = false;
                            pj.ToggleStatut.EstActif = false;
                            pj.CheckboxStatut.EstActif = false;
                            pj.BoutonModifier.EstActif = false;
                            pj.BoutonAbandonner.EstActif = false;
                            pj.BoutonAnnuler.EstActif = false;
                            pj.PeutValiderInvalider = false;
                        });

            // Gestion du détail pour balayer l'état des actions de modification pour les lignes de pièce des Tableaux des pièces
            piecesJustificativesModel.PieceEnCoursDEdition = false;
            // Gestion des boutons de Nouvelle Pièce du tableau des Pièces, ActionBarre(via onglets par type/tiers) et Tableau
            piecesJustificativesModel.BoutonNouvellePieceAttendue.EstActif = false;

            // Gestion des boutons pour les modifications en Cours pour Actions Modification Rapide des Mises à jour Radio Boutons des Requis Etats des Pièces avec Etape suivante.
            DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(piecesJustificativesModel, estEnCoursAjoutPiece: true, estEnCoursModificationPiece: false);
        }

        /// <summary>Demande documents pièce initialisé au clic sur un groupe pour les pièces pour les fournisseurs pour l'ajout par groupe</summary>
        /// <param name="groupModel">Le model des Groupes de Pièces pour Fournisseurs</param>
        public void DemandeDocumentsPieceEnAjoutTiersInitialise(DemandeDocumentPiecesJustificativesGroupeModel groupModel)
        {
            if (Model == null)
            {
                return;
            }

            DemandeDocumentsGestionListeModel demandeDocumentsGestionListeModel = Model.DemandeDocumentsGestionListeModel;
            DemandeDocumentsGereVisibleActifPourBoutonsAction(demandeDocumentsGestionListeModel, estEnCoursAjoutPiece: true, estEnCoursModificationPiece: false);

            // The group's party code is copied to the form, so a piece added from a group always
            // belongs to that group's party.
            string roleTiersCode = groupModel.TiersCode;

            // This flag is set back to false for every group when the add is cancelled.
            groupModel.EstGroupeEnCoursDAjout = true;

            // Le model de la liste des pièces dans la vue
            DemandeDocumentPiecesJustificativesModel piecesJustificativesModel = demandeDocumentsGestionListeModel.PiecesJustificatives;

            // Le formulaire de saisi des informations (affichés en ligne à la première ligne du tableau des pièces)
            DemandeDocumentPieceJustificativeModel demandeDocumentPieceJustificativeModel = groupModel.FormulairePieceJustificative;

            demandeDocumentPieceJustificativeModel.Id = null;
            demandeDocumentPieceJustificativeModel.IdLocal = Guid.NewGuid().ToString();  // Vu qu'il n'est pas passé au backoffice, il n'a pas d'ID et on en crée un côté Client
            demandeDocumentPieceJustificativeModel.TiersCode = roleTiersCode;
            demandeDocumentPieceJustificativeModel.CategorieCode = null;
            demandeDocumentPieceJustificativeModel.CategorieLibelle = string.Empty;
            demandeDocumentPieceJustificativeModel.CategorieTypeCode = null;

            // Catégories
            GroupeDePiecesDefinition groupeDePiecesDefinitionActuel = GroupeDePiecesDefinition.RechercheGroupeDePiecesDefinition(groupModel.Nom);
            demandeDocumentPieceJustificativeModel.Categories = groupeDePiecesDefinitionActuel.GetAllCategoriePourGroupe(ReferentielRepository.CategoriesPiece)
                .ToBindableCollection(c => new Pair<int, string>(c.Code, c.Libelle));
            demandeDocumentPieceJustificativeModel.CategoriePeutModifier = true;
            demandeDocumentPieceJustificativeModel.PieceCode = null;
            DemandeDocumentsFormulaireRafraichisListePieces(demandeDocumentPieceJustificativeModel);

            //// Tiers déjà attribué au groupe
            DemandeDocumentsFormulaireRafraichisListeTiers(demandeDocumentPieceJustificativeModel, piecesJustificativesModel.AffairePossedeUnCoContractant, piecesJustificativesModel.AffairePossedeUneCaution);

            //// Statuts
            demandeDocumentPieceJustificativeModel.StatutCode = ReferentielRepository.StatutsPiece.EnAttente.Code;
            demandeDocumentPieceJustificativeModel.StatutLibelle = ReferentielRepository.StatutsPiece.EnAttente.Libelle;
            demandeDocumentPieceJustificativeModel.Statuts = ReferentielRepository.StatutsPiece.GetAllStatutExceptAbandonnee().ToBindableCollection(s => new Pair<string, string>(s.Code, s.Libelle));
            demandeDocumentPieceJustificativeModel.StatutPeutModifier = true;
            demandeDocumentPieceJustificativeModel.Commentaire = string.Empty;
            demandeDocumentPieceJustificativeModel.CommentairePeutModifier = true;
            demandeDocumentPieceJustificativeModel.EstEnCoursDEdition = true;
            demandeDocumentPieceJustificativeModel.EstEnCoursDAjout = true;

            // Gestion d'état des Buttons se trouvant dans la ligne (Validé | Annulé)
            demandeDocumentPieceJustificativeModel.BoutonModifier.EstVisible = false;
            demandeDocumentPieceJustificativeModel.BoutonModifier.EstActif = false;
            demandeDocumentPieceJustificativeModel.BoutonAbandonner.EstVisible = false;
            demandeDocumentPieceJustificativeModel.BoutonAbandonner.EstActif = false;
            demandeDocumentPieceJustificativeModel.BoutonValider.EstVisible = true;
            demandeDocumentPieceJustificativeModel.BoutonValider.EstActif = false; // Initialement pas activé tant que tous les champs ne sont pas remplis
            demandeDocumentPieceJustificativeModel.BoutonAnnuler.EstVisible = true;
            demandeDocumentPieceJustificativeModel.BoutonAnnuler.EstActif = true;

            // The group's own form becomes the list's current form, so later refreshes and the
            // save read the piece that is being added to this group.
            piecesJustificativesModel.FormulairePieceJustificative = demandeDocumentPieceJustificativeModel;

            // Gestion du détail pour empêcher à l'instant de l'ajout d'une pièce de fonctionner sur d'autres boutons d'une pièce
            DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificativesModel)
                .ForEach(pj =>
                        {
                            pj.EstEnCoursDEdition = false;
                            pj.ToggleStatut.EstActif = false;
                            pj.CheckboxStatut.EstActif = false;
                            pj.BoutonModifier.EstActif = false;
                            pj.BoutonAbandonner.EstActif = false;
                            pj.BoutonAnnuler.EstActif = false;
                            pj.PeutValiderInvalider = false;
                        });

             // Gestion du détail pour balayer l'état des actions de modification pour les lignes de pièce des Tableaux des pièces
             piecesJustificativesModel.PieceEnCoursDEdition = false;
            // Gestion des boutons de Nouvelle Pièce du tableau des Pièces, ActionBarre(via onglets par type/tiers) et Tableau
            piecesJustificativesModel.BoutonNouvellePieceAttendue.EstActif = false;

            // Gestion des boutons pour les modifications en Cours pour Actions Modification Rapide des Mises à jour Radio Boutons des Requis Etats des Pièces avec Etape suivante.
            DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(piecesJustificativesModel, estEnCoursAjoutPiece: true, estEnCoursModificationPiece: false);
        }

        /// <summary>Demande documents pièce initialisé au clic sur le Bouton Valider Pièce</summary>
        /// <param name="model">Le model.</param>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsPieceEnAjoutValide(DemandeDocumentPieceJustificativeModel model)
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            if (model == null)
            {
                return;
            }

            DemandeDocumentPiecesJustificativesModel pieces = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;

            // GetValueOrDefault turns a missing piece code into 0. When the lookup finds nothing,
            // the label is empty and the type falls back to the form's category type.
            IPiece piece = ReferentielRepository.Pieces.Get(model.PieceCode.GetValueOrDefault());
            GestionDocPieceAttendue pieceAttendue = new GestionDocPieceAttendue
                                                    {
                                                        Id = null,
                                                        Code = model.PieceCode,
                                                        Libelle = piece != null ? piece.Libelle : string.Empty,
                                                        RoleTiersCode = !string.IsNullOrEmpty(model.TiersCode) ? model.TiersCode : null,
                                                        CategorieACQCode = model.CategorieCode,
                                                        TypeACQCode = piece != null ? piece.TypeACQCode : model.CategorieTypeCode,
                                                        TypeDossier = model.TypeDossierCode,
                                                        Statut = model.StatutCode,
                                                        Commentaire = model.Commentaire,
                                                    };

            DemandeDocumentsEnvoyerModification(pieces, pieceAttendue);
        }

        /// <summary>Demande documents - Pièce - En modification - Annulé.</summary>
        /// <param name="model">Le model.</param>
        public void DemandeDocumentsPieceEnModificationAnnule(DemandeDocumentPieceJustificativeModel model)
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            if (model == null)
            {
                return;
            }

            // CancelEdit puts back the values saved by BeginEdit, and the form is then refreshed
            // to show them.
            model.CancelEdit();

            // Nous ne sommes plus en mode édition dans la ligne de la pièce
            model.EstEnCoursDEdition = false;
            // Nous ne sommes plus en mode édition tel que la pièce soit cliquable
            model.PiecesJustificatives.PieceEnCoursDEdition = false;

            // Formulaire de la pièce en cours d'édition conforme à son ancien état.
            DemandeDocumentsFormulaireRafraichisPourModificationPiece(model.PiecesJustificatives);
        }

        /// <summary>Demande documents - Pièce - En modification - Modifié.</summary>
        /// <param name="model">Le model.</param>
        public void DemandeDocumentsPieceEnModificationModifie(DemandeDocumentPieceJustificativeModel model)
        {
            if (model == null)
            {
                return;
            }

            // On est en mode édition, on désactive l'autorisation du clic sur le tableau des pièces de façon global. Idem pour l'édition rapide des pièces.
            model.PiecesJustificatives.PieceEnCoursDEdition = true;
            // Nous sommes en mode édition dans la ligne de la pièce
            model.EstEnCoursDEdition = true;

            model.BeginEdit();

            // Formulaire de la pièce en cours d'édition conforme à son nouvelle état.
            DemandeDocumentsFormulaireRafraichisPourModificationPiece(model.PiecesJustificatives);
        }

        /// <summary>Demande documents - Pièce - En modification - Validé.</summary>
        /// <param name="model">Le model.</param>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsPieceEnModificationValide(DemandeDocumentPieceJustificativeModel model)
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            if (model == null)
            {
                return;
            }

            // EndEdit commits the row values before they are read into the piece that is sent.
            model.EndEdit();

            model.PiecesJustificatives.PieceEnCoursDEdition = false;

            DemandeDocumentPiecesJustificativesModel pieces = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;

            GestionDocPieceAttendue pieceAttendue = DemandeDocumentsObtientGestionDocPieceAttendue(model);

            DemandeDocumentsEnvoyerModification(pieces, pieceAttendue);
        }

        /// <summary>Demande documents - Télécharger Justificatifs.</summary>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsTelechargerJustificatifs()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                var tarif = this.TarificationEnCours.TarifIdentifiant.Id.ToString();
                var affaire = TarificationEnCours.ATarifBO && this.TarificationEnCours.TarifBO.Contractant != null ? TarificationEnCours.TarifBO.Contractant.GetDenominationTiers() : "INCONNU";
                // Spaces in the party name become underscores so that the folder name has no
                // spaces. "INCONNU" is used when there is no back-office tariff or no contracting
                // party.
                affaire = affaire.Replace(' ', '_');
                // The folder name is tariff id, party name and local time to the minute, for
                // example 123_DUPONT_SA_20240102-1530. Two downloads in the same minute get the
                // same name.
                var nomDossier = string.Format("{0}_{1}_{2:yyyyMMdd-HHmm}", tarif, affaire, ApplicationDateTime.Now);
                GestionDocContext.TelechargerDocumentsSurTarificationEnCours(nomDossier);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>Bouton pour Valider ou Invalider l'état d'une pièce manuellement</summary>
        /// <param name="demandeDocumentPieceJustificativeModel">La pièce concernée par l'état</param>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsValiderOuInvaliderPiece(DemandeDocumentPieceJustificativeModel demandeDocumentPieceJustificativeModel)
        {
            // Only OK counts as already validated, so the toggle flips it back to pending (RAS);
            // RAS and KO both move to conforme. Any other RequisEtat value matches no case, so the
            // piece keeps its status and is still sent unchanged.
            switch (demandeDocumentPieceJustificativeModel.ToggleStatut.RequisEtat)
            {
                case DemandeDocumentPieceRequisEtat.RAS:
                case DemandeDocumentPieceRequisEtat.KO:
                    demandeDocumentPieceJustificativeModel.StatutCode = ReferentielRepository.StatutsPiece.Conforme.Code;
                    demandeDocumentPieceJustificativeModel.StatutLibelle = ReferentielRepository.StatutsPiece.Conforme.Libelle;
                    demandeDocumentPieceJustificativeModel.ToggleStatut.RequisEtat = DemandeDocumentPieceRequisEtat.OK;
                    break;
                case DemandeDocumentPieceRequisEtat.OK:
                    demandeDocumentPieceJustificativeModel.StatutLibelle = ReferentielRepository.StatutsPiece.EnAttente.Libelle;
                    demandeDocumentPieceJustificativeModel.StatutCode = ReferentielRepository.StatutsPiece.EnAttente.Code;
                    demandeDocumentPieceJustificativeModel.ToggleStatut.RequisEtat = DemandeDocumentPieceRequisEtat.RAS;
                    break;
            }

            DemandeDocumentPiecesJustificativesModel pieces = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;

            GestionDocPieceAttendue pieceAttendue = DemandeDocumentsObtientGestionDocPieceAttendue(demandeDocumentPieceJustificativeModel);
            DemandeDocumentsEnvoyerModification(pieces, pieceAttendue);
        }

        /// <summary>Bouton pour Valider ou Invalider l'état des pièces d'un groupe</summary>
        /// <param name="groupeModel">La Groupe concerné par l'état</param>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsValiderOuInvaliderPiecesPourGroupe(DemandeDocumentPiecesJustificativesGroupeModel groupeModel)
        {
            DemandeDocumentPiecesJustificativesModel pieces = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;
            List<GestionDocPieceAttendue> piecesAttendues = DemandeDocumentsObtientListeGestionDocPieceAttendue(groupeModel)
                .ToList();

            //// Opposé
            IStatutPiece statutPieceApres = groupeModel.ToggleStatut.RequisEtat == DemandeDocumentPieceRequisEtat.OK ? ReferentielRepository.StatutsPiece.EnAttente : ReferentielRepository.StatutsPiece.Conforme;
            foreach (GestionDocPieceAttendue pieceAttendue in piecesAttendues)
            {
                // Null entries from the group are skipped when setting the status but stay in the
                // list, so the list passed on keeps its original count.
                if (pieceAttendue != null)
                {
                    pieceAttendue.Statut = statutPieceApres.Code;
                }
            }

            // The group goes out in a single call with every piece, not one call per piece.
            DemandeDocumentsEnvoyerModifications(pieces, piecesAttendues);
        }

        #endregion Demande Documents - Pièce En Ajout En Modification En Validation

        #region FilDiscussion

        /// <summary>Fil de discussion - Ajouter - Event OnClick</summary>
        public void FilDiscussionAjouterNote()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                FilDiscussionItemSaisiModel noteItem = Model.FilDiscussionModel.ItemSaisi;
                noteItem.DateNote = ApplicationDateTime.Now;
                // The header is built from the note date and the writer name, for example "<date>
                // par <nom> :". DateNote is set just above so that the header and the built note
                // carry the same moment.
                noteItem.Entete = string.Format("{0} par {1} :", noteItem.DateNote, noteItem.RedacteurNom);

                FilDiscussionItemModel discussionItemModel = noteItem.ToItem();
                Note note = FilDiscussionBuildNote(discussionItemModel);
                GestionDocContext.AjouterNote(note);

                // The note is inserted at index 0, so the newest note is shown first. This only
                // happens after AjouterNote returns, so a failed save never shows up in the list.
                Model.FilDiscussionModel.Items.Insert(0, discussionItemModel);
            }
            finally
            {
                // The typed text is cleared even when AjouterNote throws, so a note that failed to
                // save is lost from the input box.
                Model.FilDiscussionModel.ItemSaisi.NoteText = string.Empty;
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>Fil de discussion - Rafraîchir</summary>
        public void FilDiscussionRafraichir()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                DossierDematTelefi dossierDemat = GestionDocContext.ObtenirDossierDematPourTarificationEnCours(false, true, false, false, false);

                // The list is cleared before it is filled again from the back office, so notes
                // added locally and not returned by the server disappear.
                Model.FilDiscussionModel.Items.Clear();
                Model.FilDiscussionModel.Items.AddRange(FilDiscussionBuildGestionDocItems(dossierDemat.FilDeDiscussion));
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>Fil de discussion - Retour.</summary>
        [AsyncAction(BlockInteraction = true)]
        public void FilDiscussionRetour()
        {
            RetourEcranAvecGestionHistorique();
        }

        #endregion FilDiscussion

        #region Messagerie
        #region Messagerie Reception / Gestion des emails envoyés et Reçus

        /// <summary>
        /// Permet de rafraichir l'email à la demande (via bouton pour l'instant)
        /// </summary>
        /// <param name="emailModel">Les informations du courriel dont on a besoin pour l'obtenir depuis le BO</param>
        [AsyncAction(BlockInteraction = true)]
        public void GestionMessagerieRafraichisEmail(EmailModel emailModel)
        {
            if (emailModel == null || string.IsNullOrEmpty(emailModel.Id))
            {
                return; // Dans certaines circonstances le courriel n'a pas d'id
            }

            // A body that is already loaded is never fetched again, so this button only fills an
            // email once.
            if (emailModel.ACorps) // Si le mail est déjà rempli avec les corps du message, inutile de rafraichir !
            {
                return;
            }

            // Nous n'avons que des NotificationClientEmailModel via LibelleTelefi affiché dnas la vue
            if (!(emailModel is NotificationClientEmailModel notificationClientEmailModel))
            { 
                return;
            }

            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // On récupère l'information à jour auprès du back office
                Email email = GestionDocContext.ObtenirEmail(emailModel.Id);
                notificationClientEmailModel.Rafraichis(email);
            }
            catch (Exception ex)
            {
                // A failed fetch is only logged as a warning and the email stays without a body;
                // the waiting screen is still stopped by the finally.
                Logger.Warn(m => m("Erreur lors de la récupération du corps pour l'email {0}", emailModel.Id), ex);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        #endregion Messagerie Reception / Gestion des emails envoyés et Reçus
        #endregion Messagerie

        #endregion

    }
}
