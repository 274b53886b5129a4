/*
 * Builds the grid row for one expected justifying piece and defines the fixed piece groups.
 * ToDemandeDocumentPieceJustificativeModel reads a GestionDocPieceAttendue and resolves its tiers
 * role, category, status and piece through ReferentielRepository. It then fills a new or reused
 * row from those values, setting button, toggle and column states from the permissions and widths
 * of the parent DemandeDocumentPiecesJustificativesModel. It ends by refreshing the row's piece
 * and tiers lists. The nested GroupeDePiecesDefinition holds a fixed set of named groups, each
 * with a type, a tiers code, a category selector and a visibility rule; they can be found by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    /// <summary style="text-align:center">
    /// Classe de GestionDoc
    /// 
    /// 
    /// </summary>
    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        #region Methodes pour Formulaire

        /// <summary>
        /// Fills the row passed in, or a new row tied to the parent model when null is passed, and
        /// returns it. Each call overwrites every field listed below, so a reused row never keeps
        /// older values for them.
        /// </summary>
        private DemandeDocumentPieceJustificativeModel ToDemandeDocumentPieceJustificativeModel(DemandeDocumentPieceJustificativeModel demandeDocumentPieceJustificative, DemandeDocumentPiecesJustificativesModel model, GestionDocPieceAttendue gestionDocPieceAttendue)
        {
            // A role code unknown to the referential resolves to Contractant, and its code is
            // later stored as the row's TiersCode.
            var roleTiers = ReferentielRepository.RolesTiers.Get(gestionDocPieceAttendue.RoleTiersCode) ?? ReferentielRepository.RolesTiers.Contractant;
            // A missing category code is looked up as 0; when no category is found, the label
            // falls back to empty, the order to 9999 and the agency-only flag to false.
            var categorie = ReferentielRepository.CategoriesPiece.Get(gestionDocPieceAttendue.CategorieACQCode ?? 0);
            var statut = ReferentielRepository.StatutsPiece.Get(gestionDocPieceAttendue.Statut);
            // The piece is looked up only when a code is present; without it the row's Ordre falls
            // back to 9999.
            var piece = gestionDocPieceAttendue.Code != null ? ReferentielRepository.Pieces.Get(gestionDocPieceAttendue.Code ?? 0) : null;

            // The required state starts at RAS. An abandoned or conforming status gives OK, any
            // other status that is not pending gives KO, and a pending status keeps RAS. For
            // example, a status that is neither pending, abandoned nor conforming ends as KO.
            var requisEtat = DemandeDocumentPieceRequisEtat.RAS;
            var estAttendue = ReferentielRepository.StatutsPiece.EstEnAttente(statut);
            var estAbandonnee = ReferentielRepository.StatutsPiece.EstAbandonne(statut);
            var estConforme = ReferentielRepository.StatutsPiece.EstConforme(statut);
            if (estAbandonnee || estConforme)
                requisEtat = DemandeDocumentPieceRequisEtat.OK;
            else if (!estAttendue)
                requisEtat = DemandeDocumentPieceRequisEtat.KO;

            // Reusing the given instance keeps its existing child objects, which are updated in
            // place further down.
            if (demandeDocumentPieceJustificative == null)
                demandeDocumentPieceJustificative = new DemandeDocumentPieceJustificativeModel(model);
            demandeDocumentPieceJustificative.Id = gestionDocPieceAttendue.Id;
            // A piece with an Id uses that Id as its local key. A piece without one gets a fresh
            // GUID, which changes every time the method runs on that row.
            demandeDocumentPieceJustificative.IdLocal = gestionDocPieceAttendue.Id != null ? gestionDocPieceAttendue.Id.ToString() : Guid.NewGuid().ToString();
            demandeDocumentPieceJustificative.PieceCode = gestionDocPieceAttendue.Code;
            demandeDocumentPieceJustificative.Ordre = (piece != null) ? piece.Order : 9999L;
            demandeDocumentPieceJustificative.Libelle = gestionDocPieceAttendue.Libelle;
            // The selectable categories and, further down, all statuses are rebuilt from the
            // referential on each call, as label/code pairs for binding.
            demandeDocumentPieceJustificative.Categories = ReferentielRepository.CategoriesPiece.GetAllSelectionnablesEnAjout().ToBindableCollection(c => new Pair<int, string>(c.Code, c.Libelle));
            demandeDocumentPieceJustificative.CategorieCode = gestionDocPieceAttendue.CategorieACQCode;
            demandeDocumentPieceJustificative.CategorieLibelle = categorie != null ? categorie.Libelle : string.Empty;
            demandeDocumentPieceJustificative.CategorieTypeCode = gestionDocPieceAttendue.TypeACQCode;
            demandeDocumentPieceJustificative.CategorieEstUniquementEnAgence = categorie != null && categorie.EstUniquementPourAgence;
            demandeDocumentPieceJustificative.CategorieOrdre = (categorie != null) ? categorie.Order : 9999L;
            demandeDocumentPieceJustificative.TypeDossierCode = gestionDocPieceAttendue.TypeDossier;
            demandeDocumentPieceJustificative.Statuts = ReferentielRepository.StatutsPiece.GetAll().ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle));
            demandeDocumentPieceJustificative.StatutCode = gestionDocPieceAttendue.Statut;
            // When the status is not in the referential, its raw code is shown as the label.
            demandeDocumentPieceJustificative.StatutLibelle = (statut != null) ? statut.Libelle : gestionDocPieceAttendue.Statut;
            // The row always leaves this method out of edit mode: status and comment are not
            // editable, Valider and Annuler are hidden and inactive, and EstEnCoursDEdition and
            // EstSelectionnee are false.
            demandeDocumentPieceJustificative.StatutPeutModifier = false;
            demandeDocumentPieceJustificative.EstAbandonnee = estAbandonnee;

            // Each child state object is created only when missing. Its flags are then recomputed
            // on every call.
            if (demandeDocumentPieceJustificative.ToggleStatut == null)
                demandeDocumentPieceJustificative.ToggleStatut = new DemandeDocumentsToggleStatutModel();
            // The toggle is shown and enabled only when the parent has toggle mode on and the
            // piece list can be changed; otherwise both are false.
            demandeDocumentPieceJustificative.ToggleStatut.EstVisible = model.ModeToggleStatutVisible && model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.ToggleStatut.EstActif = model.ModeToggleStatutVisible && model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.ToggleStatut.RequisEtat = requisEtat;
            if (demandeDocumentPieceJustificative.CheckboxStatut == null)
                demandeDocumentPieceJustificative.CheckboxStatut = new EtatBoutonModel();
            // The checkbox follows the same rule as the toggle, using the checkbox mode flag
            // instead of the toggle mode flag.
            demandeDocumentPieceJustificative.CheckboxStatut.EstVisible = model.ModeCheckboxStatutVisible && model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.CheckboxStatut.EstActif = model.ModeCheckboxStatutVisible && model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.EstSelectionnee = false;
            demandeDocumentPieceJustificative.Commentaire = gestionDocPieceAttendue.Commentaire;
            demandeDocumentPieceJustificative.CommentaireAbrege = gestionDocPieceAttendue.Commentaire;
            // Only CommentaireAbrege is cut to its first 60 characters; Commentaire, set just
            // above, keeps the full text from the expected piece. For example, a 75-character
            // comment stays whole in Commentaire and loses its last 15 characters here. Null
            // and empty comments pass through unchanged.
            if (!string.IsNullOrEmpty(demandeDocumentPieceJustificative.CommentaireAbrege) && demandeDocumentPieceJustificative.CommentaireAbrege.Length > 60)
                demandeDocumentPieceJustificative.CommentaireAbrege = demandeDocumentPieceJustificative.CommentaireAbrege.Substring(0, 60);
            demandeDocumentPieceJustificative.CommentairePeutModifier = false;
            demandeDocumentPieceJustificative.TiersCode = roleTiers.Code;
            // Validation and the Modifier and Abandonner buttons all follow
            // PeutModifierListePieces directly.
            demandeDocumentPieceJustificative.PeutValiderInvalider = model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.PeutVisualiserStatutRequisNonRequis = true;
            if (demandeDocumentPieceJustificative.BoutonModifier == null)
                demandeDocumentPieceJustificative.BoutonModifier = new EtatBoutonModel();
            demandeDocumentPieceJustificative.BoutonModifier.EstVisible = model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.BoutonModifier.EstActif = model.PeutModifierListePieces;
            if (demandeDocumentPieceJustificative.BoutonAbandonner == null)
                demandeDocumentPieceJustificative.BoutonAbandonner = new EtatBoutonModel();
            demandeDocumentPieceJustificative.BoutonAbandonner.EstVisible = model.PeutModifierListePieces;
            demandeDocumentPieceJustificative.BoutonAbandonner.EstActif = model.PeutModifierListePieces;
            if (demandeDocumentPieceJustificative.BoutonValider == null)
                demandeDocumentPieceJustificative.BoutonValider = new EtatBoutonModel();
            demandeDocumentPieceJustificative.BoutonValider.EstVisible = false;
            demandeDocumentPieceJustificative.BoutonValider.EstActif = false;
            if (demandeDocumentPieceJustificative.BoutonAnnuler == null)
                demandeDocumentPieceJustificative.BoutonAnnuler = new EtatBoutonModel();
            demandeDocumentPieceJustificative.BoutonAnnuler.EstVisible = false;
            demandeDocumentPieceJustificative.BoutonAnnuler.EstActif = false;
            demandeDocumentPieceJustificative.EstEnCoursDEdition = false;
            if (demandeDocumentPieceJustificative.StatutModifRapideColonneDefinition == null)
                demandeDocumentPieceJustificative.StatutModifRapideColonneDefinition = new GridColumnDefinitionModel();
            // The column widths are copied from the parent model, which must already hold both
            // column definitions, so every row uses the same width, minimum and maximum.
            demandeDocumentPieceJustificative.StatutModifRapideColonneDefinition.Width = model.StatutModifRapideColonneDefinition.Width;
            demandeDocumentPieceJustificative.StatutModifRapideColonneDefinition.MinWidth = model.StatutModifRapideColonneDefinition.MinWidth;
            demandeDocumentPieceJustificative.StatutModifRapideColonneDefinition.MaxWidth = model.StatutModifRapideColonneDefinition.MaxWidth;
            if (demandeDocumentPieceJustificative.BoutonsModificationColonneDefinition == null)
                demandeDocumentPieceJustificative.BoutonsModificationColonneDefinition = new GridColumnDefinitionModel();
            demandeDocumentPieceJustificative.BoutonsModificationColonneDefinition.Width = model.BoutonsModificationColonneDefinition.Width;
            demandeDocumentPieceJustificative.BoutonsModificationColonneDefinition.MinWidth = model.BoutonsModificationColonneDefinition.MinWidth;
            demandeDocumentPieceJustificative.BoutonsModificationColonneDefinition.MaxWidth = model.BoutonsModificationColonneDefinition.MaxWidth;

            // The two refresh calls run last, after the category, tiers code and other fields
            // above are set. They also receive the parent's co-contractant and caution flags.
            DemandeDocumentsFormulaireRafraichisListePieces(demandeDocumentPieceJustificative);
            DemandeDocumentsFormulaireRafraichisListeTiers(demandeDocumentPieceJustificative, model.AffairePossedeUnCoContractant, model.AffairePossedeUneCaution);
            return demandeDocumentPieceJustificative;
        }


        #endregion Methodes pour Formulaire

        /// <summary>
        /// A fixed catalogue of piece groups. Each group pairs a name and an AGENCE or TIERS type
        /// with a tiers code, a selector for its categories and a rule deciding visibility from the
        /// parent model.
        /// </summary>
        private class GroupeDePiecesDefinition
        {
            private const String TYPE_AGENCE = "AGENCE";
            private const String TYPE_TIERS = "TIERS";

            /// <summary>
            /// Inconnu is the fallback for a failed lookup: agency type, no tiers code, no
            /// categories, and never visible.
            /// </summary>
            public static readonly GroupeDePiecesDefinition Inconnu = new GroupeDePiecesDefinition("Inconnu", TYPE_AGENCE, false, String.Empty, categorieContainer => new List<ICategoriePiece>(), m => false);
            /// <summary>
            /// Contractant and PiecesContractuelles share the CLIE tiers code and are always
            /// visible. CoContractant and Caution are visible only when the case has a
            /// co-contractant or a caution, and they draw on the same category list.
            /// </summary>
            public static readonly GroupeDePiecesDefinition Contractant = new GroupeDePiecesDefinition("Contractant", TYPE_TIERS, false, "CLIE", categorieContainer => categorieContainer.GetAllCategoriePourEmprunteur(), m => true);
            public static readonly GroupeDePiecesDefinition CoContractant = new GroupeDePiecesDefinition("CoContractant", TYPE_TIERS, false, "COEM", categorieContainer => categorieContainer.GetAllCategoriePourCoEmprunteurEtCaution(), m => m.AffairePossedeUnCoContractant);
            public static readonly GroupeDePiecesDefinition Caution = new GroupeDePiecesDefinition("Caution", TYPE_TIERS, false, "CAUT", categorieContainer => categorieContainer.GetAllCategoriePourCoEmprunteurEtCaution(), m => m.AffairePossedeUneCaution);
            public static readonly GroupeDePiecesDefinition PiecesContractuelles = new GroupeDePiecesDefinition("PiecesContractuelles", TYPE_TIERS, false, "CLIE", categorieContainer => new List<ICategoriePiece>{ categorieContainer.PiecesContractuelles }, m => true);
            /// <summary>
            /// PiecesEtude is the only group flagged agency-only. It is not in the lookup list
            /// below, so a name search never returns it and yields Inconnu instead.
            /// </summary>
            public static readonly GroupeDePiecesDefinition PiecesEtude = new GroupeDePiecesDefinition("PiecesEtude", TYPE_AGENCE, true, String.Empty, categorieContainer => new List<ICategoriePiece>(), m => false);

            /// <summary>
            /// The four groups searched by name, in this order. Inconnu and PiecesEtude are left
            /// out.
            /// </summary>
            public static readonly IEnumerable<GroupeDePiecesDefinition> EnumerateGroupeDePiecesDefinitions = new[] { Contractant, CoContractant, Caution, PiecesContractuelles };

            /// <summary>
            /// Private, so only the static instances above exist. The two delegates are stored as
            /// given and run whenever a caller invokes them.
            /// </summary>
            private GroupeDePiecesDefinition(String nom, String type, Boolean estGroupeUniquementAgence, String tiersCode, Func<ICategoriePieceContainer, IList<ICategoriePiece>> getAllCategoriePourGroupe, Func<DemandeDocumentPiecesJustificativesModel, Boolean> estVisibleSelonContexteAffaire)
            {
                this.Nom = nom;
                this.Type = type;
                this.EstGroupeUniquementAgence = estGroupeUniquementAgence;
                this.TiersCode = tiersCode;
                this.GetAllCategoriePourGroupe = getAllCategoriePourGroupe;
                this.EstVisibleSelonContexteAffaire = estVisibleSelonContexteAffaire;
            }

            /// <summary>
            /// The name comparison ignores case. A result is returned only when exactly one group
            /// matches. A null or unmatched name gives Inconnu, so for example "caution" returns
            /// Caution while "etude" returns Inconnu.
            /// </summary>
            public static GroupeDePiecesDefinition RechercheGroupeDePiecesDefinition(String nom)
            {
                var liste = EnumerateGroupeDePiecesDefinitions.Where(x => String.Equals(nom, x.Nom, StringComparison.OrdinalIgnoreCase)).ToList();
                return liste.Count == 1 ? liste[0] : GestionDocViewModel.GroupeDePiecesDefinition.Inconnu;
            }

            /// <summary>
            /// These fields are read-only and set once in the constructor.
            /// GetAllCategoriePourGroupe needs a category container, and
            /// EstVisibleSelonContexteAffaire needs the parent model.
            /// </summary>
            public readonly Boolean EstGroupeUniquementAgence;
            public readonly Func<DemandeDocumentPiecesJustificativesModel, Boolean> EstVisibleSelonContexteAffaire;
            public readonly Func<ICategoriePieceContainer, IList<ICategoriePiece>> GetAllCategoriePourGroupe;
            public readonly String Nom;
            public readonly String TiersCode;
            public readonly String Type;
        }
    }
}
