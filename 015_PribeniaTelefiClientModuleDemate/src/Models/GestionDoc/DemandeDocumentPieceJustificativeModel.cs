/*
 * Holds the data and UI state of one row in a grid of requested documents: labels and codes for
 * category, piece, status and third party, the lists that feed their pickers, per-field edit
 * flags, button states and edit/add/selection flags. Every bindable value lives in the base
 * class's store, keyed by a static property definition. Each public property reads and writes
 * through GetValue and SetValue instead of a field. The only plain member is the parent collection
 * reference, which the second constructor requires and keeps. Rows sort by a two-branch rule in
 * CompareTo that depends on whether the category is agency-only.
 */
using System;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    /// <summary>
    /// Implements both the non-generic and the generic comparison interfaces, so sorting works
    /// whether a caller holds the row as object or as this type; the non-generic form checks the
    /// type and then calls the generic one.
    /// </summary>
    public class DemandeDocumentPieceJustificativeModel : ModelAbstractBase, IComparable, System.IComparable<DemandeDocumentPieceJustificativeModel>
    {
        /// <summary>
        /// Each definition is built once per type from a lambda that selects its property. A
        /// property's getter and setter must pass that same definition; two properties sharing one
        /// definition would read and write the same stored value.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonAnnulerProperty = Property<DemandeDocumentPieceJustificativeModel, EtatBoutonModel>(x => x.BoutonAnnuler);
        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonModifierProperty = Property<DemandeDocumentPieceJustificativeModel, EtatBoutonModel>(x => x.BoutonModifier);
        private static readonly IPropertyDefinition<GridColumnDefinitionModel> BoutonsModificationColonneDefinitionProperty = Property<DemandeDocumentPieceJustificativeModel, GridColumnDefinitionModel>(x => x.BoutonsModificationColonneDefinition);
        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonValiderProperty = Property<DemandeDocumentPieceJustificativeModel, EtatBoutonModel>(x => x.BoutonValider);
        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonAbandonnerProperty = Property<DemandeDocumentPieceJustificativeModel, EtatBoutonModel>(x => x.BoutonAbandonner);
        private static readonly IPropertyDefinition<int?> CategorieCodeProperty = Property<DemandeDocumentPieceJustificativeModel, int?>(x => x.CategorieCode);
        private static readonly IPropertyDefinition<bool> CategorieEstUniquementEnAgenceProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.CategorieEstUniquementEnAgence);
        private static readonly IPropertyDefinition<string> CategorieLibelleProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.CategorieLibelle);
        private static readonly IPropertyDefinition<long> CategorieOrdreProperty = Property<DemandeDocumentPieceJustificativeModel, long>(x => x.CategorieOrdre);
        private static readonly IPropertyDefinition<bool> CategoriePeutModifierProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.CategoriePeutModifier);
        /// <summary>
        /// The int keys of these pairs have the same underlying type as CategorieCode, and the
        /// string keys of Statuts and Tiers below match StatutCode and TiersCode.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<int, string>>> CategoriesProperty = Property<DemandeDocumentPieceJustificativeModel, BindableCollection<Pair<int, string>>>(x => x.Categories);
        private static readonly IPropertyDefinition<int?> CategorieTypeCodeProperty = Property<DemandeDocumentPieceJustificativeModel, int?>(x => x.CategorieTypeCode);
        private static readonly IPropertyDefinition<EtatBoutonModel> CheckboxStatutProperty = Property<DemandeDocumentPieceJustificativeModel, EtatBoutonModel>(x => x.CheckboxStatut);
        private static readonly IPropertyDefinition<string> CommentaireAbregeProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.CommentaireAbrege);
        private static readonly IPropertyDefinition<bool> CommentairePeutModifierProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.CommentairePeutModifier);
        private static readonly IPropertyDefinition<string> CommentaireProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.Commentaire);
        private static readonly IPropertyDefinition<bool> EstAbandonneeProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.EstAbandonnee);
        private static readonly IPropertyDefinition<bool> EstEnCoursDEditionProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.EstEnCoursDEdition);
        private static readonly IPropertyDefinition<bool> EstEnCoursDAjoutProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.EstEnCoursDAjout);
        /// <summary>
        /// Stored value only: nothing in this class works it out from the row's position, so
        /// whoever fills the grid must set it on each row.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstPieceJustificativeLignePairProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.EstPieceJustificativeLignePair);
        private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.EstSelectionnee);
        private static readonly IPropertyDefinition<string> IdLocalProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.IdLocal);
        private static readonly IPropertyDefinition<int?> IdProperty = Property<DemandeDocumentPieceJustificativeModel, int?>(x => x.Id);
        private static readonly IPropertyDefinition<string> LibelleProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.Libelle);
        private static readonly IPropertyDefinition<long> OrdreProperty = Property<DemandeDocumentPieceJustificativeModel, long>(x => x.Ordre);
        private static readonly IPropertyDefinition<bool> PeutValiderInvaliderProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.PeutValiderInvalider);
        private static readonly IPropertyDefinition<bool> PeutVisualiserStatutRequisNonRequisProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.PeutVisualiserStatutRequisNonRequis);
        private static readonly IPropertyDefinition<int?> PieceCodeProperty = Property<DemandeDocumentPieceJustificativeModel, int?>(x => x.PieceCode);
        private static readonly IPropertyDefinition<bool> PiecePeutModifierProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.PiecePeutModifier);
        private static readonly IPropertyDefinition<BindableCollection<Pair<int, string>>> PiecesProperty = Property<DemandeDocumentPieceJustificativeModel, BindableCollection<Pair<int, string>>>(x => x.Pieces);

        /// <summary>
        /// The status code is a string here, unlike the int? category and piece codes.
        /// </summary>
        private static readonly IPropertyDefinition<string> StatutCodeProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.StatutCode);
        private static readonly IPropertyDefinition<string> StatutLibelleProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.StatutLibelle);
        private static readonly IPropertyDefinition<string> StatutPrecedentCodeProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.StatutPrecedentCode);
        private static readonly IPropertyDefinition<GridColumnDefinitionModel> StatutModifRapideColonneDefinitionProperty = Property<DemandeDocumentPieceJustificativeModel, GridColumnDefinitionModel>(x => x.StatutModifRapideColonneDefinition);
        private static readonly IPropertyDefinition<bool> StatutPeutModifierProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.StatutPeutModifier);
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> StatutsProperty = Property<DemandeDocumentPieceJustificativeModel, BindableCollection<Pair<string, string>>>(x => x.Statuts);
        private static readonly IPropertyDefinition<string> TiersCodeProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.TiersCode);
        private static readonly IPropertyDefinition<string> TiersLibelleProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.TiersLibelle);
        private static readonly IPropertyDefinition<bool> TiersPeutModifierProperty = Property<DemandeDocumentPieceJustificativeModel, bool>(x => x.TiersPeutModifier);
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> TiersProperty = Property<DemandeDocumentPieceJustificativeModel, BindableCollection<Pair<string, string>>>(x => x.Tiers);
        private static readonly IPropertyDefinition<DemandeDocumentsToggleStatutModel> ToggleStatutProperty = Property<DemandeDocumentPieceJustificativeModel, DemandeDocumentsToggleStatutModel>(x => x.ToggleStatut);
        private static readonly IPropertyDefinition<string> TypeDossierCodeProperty = Property<DemandeDocumentPieceJustificativeModel, string>(x => x.TypeDossierCode);

        /// <summary>
        /// Leaves PiecesJustificatives unset, so code reaching the parent through a row built this
        /// way must allow for null.
        /// </summary>
        public DemandeDocumentPieceJustificativeModel()
        {
        }

        /// <summary>
        /// Takes the parent collection that owns this row and rejects null before storing it.
        /// </summary>
        public DemandeDocumentPieceJustificativeModel(DemandeDocumentPiecesJustificativesModel piecesJustificatives)
        {
            if (piecesJustificatives == null)
                throw new ArgumentNullException("piecesJustificatives");

            // The setter is private, so only this class's constructors assign the parent. It stays
            // the same for the row's lifetime.
            PiecesJustificatives = piecesJustificatives;
        }

        public EtatBoutonModel BoutonAnnuler
        {
            get { return GetValue(BoutonAnnulerProperty); }
            set { SetValue(BoutonAnnulerProperty, value); }
        }

        public EtatBoutonModel BoutonModifier
        {
            get { return GetValue(BoutonModifierProperty); }
            set { SetValue(BoutonModifierProperty, value); }
        }

        /// <summary>
        /// Layout settings for the grid column that holds the modification buttons, stored per row
        /// like the button states above.
        /// </summary>
        public GridColumnDefinitionModel BoutonsModificationColonneDefinition
        {
            get { return GetValue(BoutonsModificationColonneDefinitionProperty); }
            set { SetValue(BoutonsModificationColonneDefinitionProperty, value); }
        }

        public EtatBoutonModel BoutonValider
        {
            get { return GetValue(BoutonValiderProperty); }
            set { SetValue(BoutonValiderProperty, value); }
        }

        public EtatBoutonModel BoutonAbandonner
        {
            get { return GetValue(BoutonAbandonnerProperty); }
            set { SetValue(BoutonAbandonnerProperty, value); }
        }

        /// <summary>
        /// Nullable, so a row can exist with no category code assigned.
        /// </summary>
        public int? CategorieCode
        {
            get { return GetValue(CategorieCodeProperty); }
            set { SetValue(CategorieCodeProperty, value); }
        }

        /// <summary>
        /// First key of CompareTo. It also decides which set of later keys is used: order numbers
        /// for agency-only rows, the category label for all others.
        /// </summary>
        public bool CategorieEstUniquementEnAgence
        {
            get { return GetValue(CategorieEstUniquementEnAgenceProperty); }
            set { SetValue(CategorieEstUniquementEnAgenceProperty, value); }
        }

        /// <summary>
        /// Sort key only for rows whose category is not agency-only, compared ordinally.
        /// </summary>
        public string CategorieLibelle
        {
            get { return GetValue(CategorieLibelleProperty); }
            set { SetValue(CategorieLibelleProperty, value); }
        }

        /// <summary>
        /// Affects ordering only when CategorieEstUniquementEnAgence is true. In the other branch
        /// two rows with different values here can still compare equal.
        /// </summary>
        public long CategorieOrdre
        {
            get { return GetValue(CategorieOrdreProperty); }
            set { SetValue(CategorieOrdreProperty, value); }
        }

        public bool CategoriePeutModifier
        {
            get { return GetValue(CategoriePeutModifierProperty); }
            set { SetValue(CategoriePeutModifierProperty, value); }
        }

        public BindableCollection<Pair<int, string>> Categories
        {
            get { return GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }

        public int? CategorieTypeCode
        {
            get { return GetValue(CategorieTypeCodeProperty); }
            set { SetValue(CategorieTypeCodeProperty, value); }
        }

        /// <summary>
        /// Informations utiles au bouton visualisant le statut requis/non requis par rapport à la catégorie
        /// </summary>
        public EtatBoutonModel CheckboxStatut
        {
            get { return GetValue(CheckboxStatutProperty); }
            set { SetValue(CheckboxStatutProperty, value); }
        }

        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// Stored on its own. Setting Commentaire does not update this value anywhere in this
        /// class, so callers must keep the two in step.
        /// </summary>
        public string CommentaireAbrege
        {
            get { return GetValue(CommentaireAbregeProperty); }
            set { SetValue(CommentaireAbregeProperty, value); }
        }

        public bool CommentairePeutModifier
        {
            get { return GetValue(CommentairePeutModifierProperty); }
            set { SetValue(CommentairePeutModifierProperty, value); }
        }

        public bool EstAbandonnee
        {
            get { return GetValue(EstAbandonneeProperty); }
            set { SetValue(EstAbandonneeProperty, value); }
        }

        /// <summary>
        /// Separate from EstEnCoursDAjout. The class does not tie the two flags together or make
        /// them exclusive.
        /// </summary>
        public bool EstEnCoursDEdition
        {
            get { return GetValue(EstEnCoursDEditionProperty); }
            set { SetValue(EstEnCoursDEditionProperty, value); }
        }

        public bool EstEnCoursDAjout
        {
            get { return GetValue(EstEnCoursDAjoutProperty); }
            set { SetValue(EstEnCoursDAjoutProperty, value); }
        }

        /// <summary>
        /// Indique si la ligne est paire ou impaire par rapport à la grille des pièces justificatives du dossier
        /// </summary>
        public bool EstPieceJustificativeLignePair
        {
            get { return GetValue(EstPieceJustificativeLignePairProperty); }
            set { SetValue(EstPieceJustificativeLignePairProperty, value); }
        }

        /// <summary>
        /// Indique si la type de pièce (seul ou en partie d'un type de pièce requis parmi d'autres) à été sélectionnée par l'utilisateur 
        /// </summary>
        public bool EstSelectionnee
        {
            get { return GetValue(EstSelectionneeProperty); }
            set { SetValue(EstSelectionneeProperty, value); }
        }

        public int? Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        public string IdLocal
        {
            get { return GetValue(IdLocalProperty); }
            set { SetValue(IdLocalProperty, value); }
        }

        /// <summary>
        /// Last tie-break in both comparison branches. Rows with equal earlier keys and the same
        /// label compare as 0.
        /// </summary>
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Second key for agency-only rows, after CategorieOrdre. It is ignored for other rows.
        /// </summary>
        public long Ordre
        {
            get { return GetValue(OrdreProperty); }
            set { SetValue(OrdreProperty, value); }
        }

        public bool PeutValiderInvalider
        {
            get { return GetValue(PeutValiderInvaliderProperty); }
            set { SetValue(PeutValiderInvaliderProperty, value); }
        }

        public bool PeutVisualiserStatutRequisNonRequis
        {
            get { return GetValue(PeutVisualiserStatutRequisNonRequisProperty); }
            set { SetValue(PeutVisualiserStatutRequisNonRequisProperty, value); }
        }

        /// <summary>
        /// Nullable like CategorieCode, and picked from the Pieces list's int keys.
        /// </summary>
        public int? PieceCode
        {
            get { return GetValue(PieceCodeProperty); }
            set { SetValue(PieceCodeProperty, value); }
        }

        public bool PiecePeutModifier
        {
            get { return GetValue(PiecePeutModifierProperty); }
            set { SetValue(PiecePeutModifierProperty, value); }
        }

        public BindableCollection<Pair<int, string>> Pieces
        {
            get { return GetValue(PiecesProperty); }
            set { SetValue(PiecesProperty, value); }
        }

        /// <summary>
        /// Not backed by a property definition, so it is outside the base store and is not handled
        /// by GetValue and SetValue.
        /// </summary>
        public DemandeDocumentPiecesJustificativesModel PiecesJustificatives { get; private set; }



        public string StatutCode
        {
            get { return GetValue(StatutCodeProperty); }
            set { SetValue(StatutCodeProperty, value); }
        }

        public string StatutLibelle
        {
            get { return GetValue(StatutLibelleProperty); }
            set { SetValue(StatutLibelleProperty, value); }
        }

        /// <summary>
        /// Nothing in this class copies StatutCode into this value when the status changes; the
        /// caller must set it.
        /// </summary>
        public string StatutPrecedentCode
        {
            get { return GetValue(StatutPrecedentCodeProperty); }
            set { SetValue(StatutPrecedentCodeProperty, value); }
        }

        /// <summary>
        /// Column definition for the quick status-change column, held per row alongside the status
        /// fields.
        /// </summary>
        public GridColumnDefinitionModel StatutModifRapideColonneDefinition
        {
            get { return GetValue(StatutModifRapideColonneDefinitionProperty); }
            set { SetValue(StatutModifRapideColonneDefinitionProperty, value); }
        }

        public bool StatutPeutModifier
        {
            get { return GetValue(StatutPeutModifierProperty); }
            set { SetValue(StatutPeutModifierProperty, value); }
        }

        public BindableCollection<Pair<string, string>> Statuts
        {
            get { return GetValue(StatutsProperty); }
            set { SetValue(StatutsProperty, value); }
        }

        public BindableCollection<Pair<string, string>> Tiers
        {
            get { return GetValue(TiersProperty); }
            set { SetValue(TiersProperty, value); }
        }

        public string TiersCode
        {
            get { return GetValue(TiersCodeProperty); }
            set { SetValue(TiersCodeProperty, value); }
        }

        public string TiersLibelle
        {
            get { return GetValue(TiersLibelleProperty); }
            set { SetValue(TiersLibelleProperty, value); }
        }

        public bool TiersPeutModifier
        {
            get { return GetValue(TiersPeutModifierProperty); }
            set { SetValue(TiersPeutModifierProperty, value); }
        }

        /// <summary>
        /// A separate model for the status toggle, stored through the base store like the other
        /// values.
        /// </summary>
        public DemandeDocumentsToggleStatutModel ToggleStatut
        {
            get { return GetValue(ToggleStatutProperty); }
            set { SetValue(ToggleStatutProperty, value); }
        }

        /// <summary>
        /// Object overload used by non-generic sorters; it handles identity and null itself before
        /// delegating.
        /// </summary>
        public int CompareTo(object other)
        {
            // The same instance is always equal, so this returns before any type check.
            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            // Null sorts before every row, so a non-null row compared with null is greater and
            // returns 1.
            if (other == null)
                return 1;

            // Any other type throws an ArgumentException with no message, instead of returning an
            // ordering.
            if (!(other is DemandeDocumentPieceJustificativeModel))
                throw new ArgumentException();

            // The type is known at this point, so the cast cannot fail; this reaches the typed
            // overload below.
            return CompareTo((DemandeDocumentPieceJustificativeModel)other);
        }

        /// <summary>
        /// Typed comparison. It repeats the identity and null checks so direct callers get the same
        /// results as through the object overload.
        /// </summary>
        public int CompareTo(DemandeDocumentPieceJustificativeModel other)
        {
            if (ReferenceEquals(this, other))
                return 0;

            if (other == null)
                return 1;

            // Boolean comparison puts false before true, so rows that are not agency-only come
            // first. For example, this=false and other=true gives a negative result.
            var compare = CategorieEstUniquementEnAgence.CompareTo(other.CategorieEstUniquementEnAgence);
            if (compare != 0)
                return compare;

            // Both rows have the same flag here, since a difference already returned, so one
            // branch covers both sides.
            if (CategorieEstUniquementEnAgence)
            {
                // Example: CategorieOrdre 2 against 5 gives a negative result whatever Ordre and
                // Libelle hold. Only equal category orders move on to Ordre.
                compare = CategorieOrdre.CompareTo(other.CategorieOrdre);
                if (compare != 0) return compare;
                compare = Ordre.CompareTo(other.Ordre);
                if (compare != 0) return compare;
                // Ordinal comparison uses character codes, and string.Compare puts a null label
                // before any non-null one and treats two nulls as equal.
                compare = string.Compare(Libelle, other.Libelle, StringComparison.Ordinal);
                return compare;
            }
            else
            {
                // Non-agency rows group alphabetically by category label, with both order numbers
                // ignored. Ordinal rules put uppercase before lowercase, so "Zeta" sorts before
                // "alpha".
                compare = string.Compare(CategorieLibelle, other.CategorieLibelle, StringComparison.Ordinal);
                if (compare != 0) return compare;
                compare = string.Compare(Libelle, other.Libelle, StringComparison.Ordinal);
                // Two distinct rows with the same category label and label return 0, so an
                // unstable sort such as List.Sort may place them in either order.
                return compare;
            }
        }

        /// <summary>
        /// Type de dossier pour lequel la pièce est proposée
        /// </summary>
        public string TypeDossierCode
        {
            // Stored only. It has no part in the comparison above.
            get { return GetValue(TypeDossierCodeProperty); }
            set { SetValue(TypeDossierCodeProperty, value); }
        }
    }
}
