/*
 * Sorts the expected documents returned by a save into the active and dropped lists of each
 * document group, then recomputes each group's visibility, row striping, form and status toggle.
 * The three send methods share one pattern: each starts the wait screen, runs a delegate that
 * saves the documents, and feeds the returned pieces into the grouping. They then reset every
 * piece to non-editing, set button activity from the modify right, and stop the wait screen in a
 * finally block. The two form helpers rebuild the piece dropdown and the tiers-role dropdown from
 * the reference data of the selected category.
 */
using System.Collections.Generic;
using System.Linq;

using Caliburn.PresentationFramework;

using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
  public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
  {
    #region Les méthodes du Call Back
    /// <summary>
    /// Category checks run before role checks, so a study or contractual category wins whatever the
    /// role code. A null piece gives Inconnu. A piece matching no category and no role, including
    /// one with an empty role code, falls back to Contractant.
    /// </summary>
    private GroupeDePiecesDefinition DemandeDocumentPiecesJustificativesRechercheGroupe(GestionDocPieceAttendue gestionDocPieceAttendue)
    {
      if(gestionDocPieceAttendue == null)
        return GroupeDePiecesDefinition.Inconnu;
      if(gestionDocPieceAttendue.CategorieACQCode.HasValue)
      {
        var categorieAQC = gestionDocPieceAttendue.CategorieACQCode.Value;
        if(ReferentielRepository.CategoriesPiece.EstCategoriePiecesEtude(categorieAQC))
          return GroupeDePiecesDefinition.PiecesEtude;
        if(ReferentielRepository.CategoriesPiece.EstCategoriePiecesContractuelles(categorieAQC))
          return GroupeDePiecesDefinition.PiecesContractuelles;
      }
      if(!string.IsNullOrEmpty(gestionDocPieceAttendue.RoleTiersCode))
      {
        if(ReferentielRepository.RolesTiers.EstContractant(gestionDocPieceAttendue.RoleTiersCode))
          return GroupeDePiecesDefinition.Contractant;
        if(ReferentielRepository.RolesTiers.EstCoContractant(gestionDocPieceAttendue.RoleTiersCode))
          return GroupeDePiecesDefinition.CoContractant;
        if(ReferentielRepository.RolesTiers.EstCaution(gestionDocPieceAttendue.RoleTiersCode))
          return GroupeDePiecesDefinition.Caution;
      }
      return GroupeDePiecesDefinition.Contractant;
    }

    /// <summary>
    /// Group models are looked up by name, and ToDictionary throws if two groups share a name. A
    /// piece whose resolved group has no model, such as Inconnu for a null piece, is skipped
    /// without error.
    /// </summary>
    private void DemandeDocumentsAlimenteListesParGroupe(IEnumerable<GestionDocPieceAttendue> gestionDocPieceAttendues, ref DemandeDocumentPiecesJustificativesModel model)
    {
      var groupes = model.GroupesDePieces.ToDictionary(g => g.Nom);
      foreach(var gestionDocPieceAttendue in gestionDocPieceAttendues)
      {
        var groupeDePiecesDefinition = DemandeDocumentPiecesJustificativesRechercheGroupe(gestionDocPieceAttendue);
        if(groupes.TryGetValue(groupeDePiecesDefinition.Nom, out var groupeModel))
        {
          // With a null Id the search value becomes -999, and the predicates ignore list entries
          // without an Id. A new piece therefore matches nothing unless an entry really has Id
          // -999, and it is handled as absent from both lists.
          var idPieceRecherchee = gestionDocPieceAttendue.Id ?? -999;
          var indexPieceNonAbandonne = groupeModel.NonAbandonnees.IndexOf(p => p.Id.HasValue && p.Id.Value == idPieceRecherchee);
          var indexPieceAbandonne = groupeModel.Abandonnees.IndexOf(p => p.Id.HasValue && p.Id.Value == idPieceRecherchee);
          // The piece is currently only in the active list, or only in the dropped list. When
          // neither holds, it is in neither list or, unusually, in both.
          var estSeulementDansNonAbandonnees = indexPieceAbandonne == -1 && indexPieceNonAbandonne > -1;
          var estSeulementDansAbandonnees = indexPieceNonAbandonne == -1 && indexPieceAbandonne > -1;
          DemandeDocumentPieceJustificativeModel piecejustificative = null;
          if(estSeulementDansNonAbandonnees)
            piecejustificative = groupeModel.NonAbandonnees[indexPieceNonAbandonne];
          else if(estSeulementDansAbandonnees)
            piecejustificative = groupeModel.Abandonnees[indexPieceAbandonne];
          // The found entry is passed when the piece sits in exactly one list, and null is passed
          // otherwise; the returned model's EstAbandonnee then decides where it belongs.
          piecejustificative = this.ToDemandeDocumentPieceJustificativeModel(piecejustificative, model, gestionDocPieceAttendue);
          var estAbandonnee = piecejustificative.EstAbandonnee;
          var estNonAbandonnee = !estAbandonnee;
          // A piece whose status changed moves to the other list, and that list is re-sorted to
          // keep its order. A piece found in one list whose status did not change causes no list
          // change.
          if(estSeulementDansNonAbandonnees && estAbandonnee)
          {
            groupeModel.NonAbandonnees.RemoveAt(indexPieceNonAbandonne);
            groupeModel.Abandonnees.Add(piecejustificative);
            groupeModel.Abandonnees.Sort();
          }
          else if(estSeulementDansAbandonnees && estNonAbandonnee)
          {
            groupeModel.Abandonnees.RemoveAt(indexPieceAbandonne);
            groupeModel.NonAbandonnees.Add(piecejustificative);
            groupeModel.NonAbandonnees.Sort();
          }
          else if(!estSeulementDansNonAbandonnees && !estSeulementDansAbandonnees)
          {
            if(estNonAbandonnee)
            {
              groupeModel.NonAbandonnees.Add(piecejustificative);
              groupeModel.NonAbandonnees.Sort();
            }
            else
            {
              groupeModel.Abandonnees.Add(piecejustificative);
              groupeModel.Abandonnees.Sort();
            }
          }
        }
      }
      // This second pass covers every group of the model, including groups that no returned piece
      // touched.
      foreach(var groupe in groupes.Values)
      {
        var estGroupeVisible = false;
        if(groupe.EstGroupeUniquementAgence)
          estGroupeVisible = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.EstAgence();
        else
          estGroupeVisible = TelefiGlobalContext.AUtilisateurEnCours;
        // One stripe flag serves both lists of a group and is reset only per group. For example,
        // three active rows get false, true, false, and the first dropped row then gets true.
        // Active rows are striped only when their list is shown, and dropped rows only when theirs
        // is.
        var estPieceJustificativeLignePair = false;
        groupe.NonAbandonneesEstVisible = estGroupeVisible && !groupe.NonAbandonnees.IsNullOrEmpty();
        if(groupe.NonAbandonneesEstVisible)
          groupe.NonAbandonnees.ForEach(p =>
          {
            p.EstPieceJustificativeLignePair = estPieceJustificativeLignePair;
            estPieceJustificativeLignePair = !estPieceJustificativeLignePair;
          });
        // An existing form keeps its state and only takes the group's tiers code. A new form shows
        // only the validate and cancel buttons.
        if(groupe.FormulairePieceJustificative != null)
          groupe.FormulairePieceJustificative.TiersCode = groupe.TiersCode;
        else
          groupe.FormulairePieceJustificative = new DemandeDocumentPieceJustificativeModel(model)
          {
            TiersCode = groupe.TiersCode,
            //Le bouton Modifier
            BoutonModifier = new EtatBoutonModel { EstVisible = false, EstActif = false },
            //Le bouton Abandonner
            BoutonAbandonner = new EtatBoutonModel { EstVisible = false, EstActif = false },
            BoutonValider = new EtatBoutonModel { EstVisible = true, EstActif = true },
            BoutonAnnuler = new EtatBoutonModel { EstVisible = true, EstActif = true }
          };
        // Dropped pieces need both the view-dropped right and the modify right, on top of the
        // group being visible, so a user who may view but not modify never sees them.
        groupe.AbandonneesEstVisible = estGroupeVisible
                                       && model.PeutVisualiserListePiecesAbandonnees 
                                       && model.PeutModifierListePieces
                                       && !groupe.Abandonnees.IsNullOrEmpty();
        if(groupe.AbandonneesEstVisible)
        {
          groupe.Abandonnees.ForEach(p =>
          {
            p.EstPieceJustificativeLignePair = estPieceJustificativeLignePair;
            estPieceJustificativeLignePair = !estPieceJustificativeLignePair;

          });
          // FirstOrDefault cannot be null here, because AbandonneesEstVisible already requires a
          // non-empty dropped list.
          if(string.IsNullOrEmpty(groupe.TiersCode))
            groupe.TiersCode = groupe.Abandonnees.FirstOrDefault().TiersCode;
        }
        DemandeDocumentsGereVisibleActifPourGroupeModificationRapideStatutModel(groupe, model.PeutModifierListePieces, model.ModeToggleStatutVisible, model.ModeCheckboxStatutVisible, false, false);
        // The group toggle is NA as soon as one active piece is KO or RAS, and OK otherwise,
        // including when there are no active pieces.
        groupe.ToggleStatut.RequisEtat = groupe.NonAbandonnees.Any(pjm => pjm.ToggleStatut.RequisEtat == DemandeDocumentPieceRequisEtat.KO || pjm.ToggleStatut.RequisEtat == DemandeDocumentPieceRequisEtat.RAS) ? DemandeDocumentPieceRequisEtat.NA : DemandeDocumentPieceRequisEtat.OK;
        // The IsNullOrEmpty checks repeat conditions already folded into the two visibility flags,
        // so this reduces to either list being shown.
        var estVisibleGroupePieces = (groupe.NonAbandonneesEstVisible && !groupe.NonAbandonnees.IsNullOrEmpty()
                                      || groupe.AbandonneesEstVisible && !groupe.Abandonnees.IsNullOrEmpty());
        var groupeDePiecesDefinition = GroupeDePiecesDefinition.RechercheGroupeDePiecesDefinition(groupe.Nom);
        // A group with no shown piece can still appear when its definition is visible for the
        // current affair context.
        groupe.EstVisible = estVisibleGroupePieces || groupeDePiecesDefinition.EstVisibleSelonContexteAffaire(model);
      }
    }

    /// <summary>
    /// The single-piece save updates the piece for the current pricing and returns it as a one-item
    /// list to the shared send path.
    /// </summary>
    private void DemandeDocumentsEnvoyerModification(DemandeDocumentPiecesJustificativesModel piecesJustificatives, GestionDocPieceAttendue pieceAttendue)
    {
      DemandeDocumentsEnvoyerModifications(piecesJustificatives, () =>
      {
        var piecesAttenduesPourTarificationEnCours = GestionDocContext.MiseAJourPieceAttenduePourTarificationEnCours(pieceAttendue);
        return new List<GestionDocPieceAttendue> { piecesAttenduesPourTarificationEnCours };
      });
    }

    /// <summary>
    /// An empty list sends nothing, shows no wait screen and leaves the edit state untouched.
    /// </summary>
    private void DemandeDocumentsEnvoyerModifications(DemandeDocumentPiecesJustificativesModel piecesJustificatives, List<GestionDocPieceAttendue> piecesAttendues)
    {
      if(piecesAttendues.Any())
      {
        DemandeDocumentsEnvoyerModifications(piecesJustificatives, () =>
        {
          GestionDocContext.MiseAJourPiecesAttenduesPourTarificationEnCours(piecesAttendues);
          return piecesAttendues;
        });
      }
    }

    /// <summary>
    /// The finally block stops the wait screen even when the save delegate or the regrouping
    /// throws. In that case the edit-state resets below are skipped, so the screen stays in editing
    /// mode.
    /// </summary>
    private void DemandeDocumentsEnvoyerModifications(DemandeDocumentPiecesJustificativesModel piecesJustificatives, System.Func<List<GestionDocPieceAttendue>> doEnvoyerModificationsGestionDocCategories)
    {
      try
      {
        ShellViewModel.EcranAttenteDemarrer();
        var gestionDocPieceAttendues = doEnvoyerModificationsGestionDocCategories();         
        DemandeDocumentsAlimenteListesParGroupe(gestionDocPieceAttendues, ref piecesJustificatives);
        piecesJustificatives.PieceEnCoursDEdition = false;
        piecesJustificatives.FormulairePieceJustificative.EstEnCoursDEdition = false;
        // After a save, every piece leaves editing mode, and its modify, drop, toggle, checkbox
        // and validate actions follow the list-level modify right. The required/not-required
        // status is always viewable again.
        DemandeDocumentsObtientListePieceJustificativeModel(piecesJustificatives).ForEach(pj =>
        {
          pj.EstEnCoursDEdition = false;
          pj.BoutonModifier.EstActif = piecesJustificatives.PeutModifierListePieces;
          pj.BoutonAbandonner.EstActif = piecesJustificatives.PeutModifierListePieces;
          pj.ToggleStatut.EstActif = piecesJustificatives.PeutModifierListePieces;
          pj.CheckboxStatut.EstActif = piecesJustificatives.PeutModifierListePieces;
          pj.PeutValiderInvalider = piecesJustificatives.PeutModifierListePieces;
          pj.PeutVisualiserStatutRequisNonRequis = true;
        });
        // Model can be null here, so the action buttons and the tab-refresh flag are only updated
        // when it is present.
        if(Model != null)
          this.DemandeDocumentsGereVisibleActifPourBoutonsAction(Model.DemandeDocumentsGestionListeModel, false, false);
        piecesJustificatives.BoutonNouvellePieceAttendue.EstActif = piecesJustificatives.PeutModifierListePieces;
        var groupesDePieces = piecesJustificatives.GroupesDePieces;
        if(groupesDePieces != null)
          groupesDePieces.ForEach(g =>
          {
            // Any group that was in the middle of an add is cleared, so no group stays in add mode
            // after the save.
            g.EstGroupeEnCoursDAjout = false;
          });
        //NB : permet de savoir un onglet a été rafraichie plus de lien avec l'onglet a rafraichir.
        //     Exemple Assurance dans le dem doc ce rafraichie
        if(Model != null)
          Model.DoitRafrichirOngletsLorsDUnChangementDOnglet = true;
      }
      finally
      {
        ShellViewModel.EcranAttenteArreter();
      }
    }

    /// <summary>
    /// With no category, or a code unknown to the reference data, the piece list is emptied and
    /// locked. Otherwise it holds every piece of that category as code and label pairs.
    /// </summary>
    private void DemandeDocumentsFormulaireRafraichisListePieces(DemandeDocumentPieceJustificativeModel pieceJustificative)
    {
      var categoriePieceCode = pieceJustificative.CategorieCode;
      var categoriePiece = categoriePieceCode.HasValue ? ReferentielRepository.CategoriesPiece.Get(categoriePieceCode.Value) : null;
      if(categoriePiece == null)
      {
        pieceJustificative.Pieces = new BindableCollection<Pair<int, string>>();
        pieceJustificative.PiecePeutModifier = false;
      }
      else
      {
        pieceJustificative.Pieces = ReferentielRepository.Pieces.GetAllPieces(categoriePiece).ToBindableCollection(p => new Pair<int, string>(p.Code, p.Libelle));
        pieceJustificative.PiecePeutModifier = true;
      }
    }

    /// <summary>
    /// Roles are offered only for a category tied to tiers, and Contractant always comes first. For
    /// example, an affair with a co-contractor and no guarantor offers Contractant then
    /// CoContractant. For any other category the list is empty and cannot be changed.
    /// </summary>
    private void DemandeDocumentsFormulaireRafraichisListeTiers(DemandeDocumentPieceJustificativeModel pieceJustificative, bool affairePossedeUnCoContractant, bool affairePossedeUneCaution)
    {
      var categoriePieceCode = pieceJustificative.CategorieCode;
      var pieceCode = pieceJustificative.PieceCode;
      var categoriePiece = categoriePieceCode.HasValue ? ReferentielRepository.CategoriesPiece.Get(categoriePieceCode.Value) : null;
      var tiers = new BindableCollection<Pair<string, string>>();
      if(categoriePiece != null && categoriePiece.EstLieeATiers())
      {
        var tier = new Pair<string, string>(ReferentielRepository.RolesTiers.Contractant.Code, ReferentielRepository.RolesTiers.Contractant.Libelle);
        tiers.Add(tier);
        if(affairePossedeUnCoContractant)
        {
          tier = new Pair<string, string>(ReferentielRepository.RolesTiers.CoContractant.Code, ReferentielRepository.RolesTiers.CoContractant.Libelle);
          tiers.Add(tier);
        }
        if(affairePossedeUneCaution)
        {
          tier = new Pair<string, string>(ReferentielRepository.RolesTiers.Caution.Code, ReferentielRepository.RolesTiers.Caution.Libelle);
          tiers.Add(tier);
        }
        pieceJustificative.Tiers = tiers;
        pieceJustificative.TiersPeutModifier = true;
      }
      else
      {
        pieceJustificative.Tiers = tiers;
        pieceJustificative.TiersPeutModifier = false;
      }
    }
    #endregion
  }
}
