/*
 * Holds the bindable state of one group of pieces in a document request: its Nom, Type and
 * TiersCode, the Abandonnees and NonAbandonnees collections, visibility flags, grid column
 * definitions, status controls and the RenouvelantPremium flags. Each property is backed by a
 * static property definition and is read and written through the base class's GetValue and
 * SetValue. The AbandonneesEstVisible and NonAbandonneesEstVisible setters also raise change
 * notification for EstVisible. The only behaviour beyond storage is RenouvelantPremiumChanged,
 * which hands a non-null group to a callback assigned from outside.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    /// <summary>
    /// The property definitions below are static and shared by every instance, while GetValue and
    /// SetValue run on the instance, so each group keeps its own values.
    /// </summary>
    public class DemandeDocumentPiecesJustificativesGroupeModel : ModelAbstractBase
    {

        /// <summary>
        /// Each definition is built once per type from a lambda naming the property it backs, so
        /// the definition and the property stay linked by the compiler rather than by a string.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            AbandonneesEstVisibleProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.AbandonneesEstVisible);

        /// <summary>
        /// Gets or sets the AbandonneesEstVisible value.
        /// </summary>
        public bool AbandonneesEstVisible
        {
            get { return GetValue(AbandonneesEstVisibleProperty); }
            set
            {
                // The value is stored before EstVisible is announced, so bindings that re-read
                // EstVisible see this flag already in place.
                SetValue(AbandonneesEstVisibleProperty, value);
                // EstVisible returns its own stored value; this line only tells bindings to
                // re-read it and does not write it.
                NotifyOfPropertyChange(() => EstVisible);
            }
        }

        /// <summary>
        /// Assigning a new collection goes through SetValue, whereas adding or removing items on
        /// the existing BindableCollection raises that collection's own change events without
        /// passing through this setter.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<DemandeDocumentPieceJustificativeModel>>
            AbandonneesProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, BindableCollection<DemandeDocumentPieceJustificativeModel>>(x => x.Abandonnees);

        /// <summary>
        /// Gets or sets the Abandonnees value.
        /// </summary>
        public BindableCollection<DemandeDocumentPieceJustificativeModel> Abandonnees
        {
            get { return GetValue(AbandonneesProperty); }
            set { SetValue(AbandonneesProperty, value); }
        }

        /// <summary>
        /// The panel model declares a property of the same name and type; the two are stored
        /// separately and nothing here copies one into the other.
        /// </summary>
        private static readonly IPropertyDefinition<GridColumnDefinitionModel>
            BoutonsModificationColonneDefinitionProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, GridColumnDefinitionModel>(x => x.BoutonsModificationColonneDefinition);

        /// <summary>
        /// Gets or sets the BoutonsModificationColonneDefinition value.
        /// </summary>
        public GridColumnDefinitionModel BoutonsModificationColonneDefinition
        {
            get { return GetValue(BoutonsModificationColonneDefinitionProperty); }
            set { SetValue(BoutonsModificationColonneDefinitionProperty, value); }
        }

        /// <summary>
        /// The panel model has ModeCheckboxStatutVisible and ModeToggleStatutVisible flags
        /// alongside this per-group CheckboxStatut and the ToggleStatut further down; this class
        /// links neither flag to either control.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel>
            CheckboxStatutProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, EtatBoutonModel>(x => x.CheckboxStatut);

        /// <summary>
        /// Gets or sets the CheckboxStatut value.
        /// </summary>
        public EtatBoutonModel CheckboxStatut
        {
            get { return GetValue(CheckboxStatutProperty); }
            set { SetValue(CheckboxStatutProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
            EstGroupeUniquementAgenceProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstGroupeUniquementAgence);

        /// <summary>
        /// Gets or sets the EstGroupeUniquementAgence value.
        /// </summary>
        public bool EstGroupeUniquementAgence
        {
            get { return GetValue(EstGroupeUniquementAgenceProperty); }
            set { SetValue(EstGroupeUniquementAgenceProperty, value); }
        }

        /// <summary>
        /// EstVisible is a plain stored flag; no setter in this class derives it from
        /// AbandonneesEstVisible or NonAbandonneesEstVisible, so whoever sets those must also set
        /// this if the two are to agree.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            EstVisibleProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstVisible);

        /// <summary>
        /// Gets or sets the EstVisible value.
        /// </summary>
        public bool EstVisible
        {
            get { return GetValue(EstVisibleProperty); }
            set { SetValue(EstVisibleProperty, value); }
        }

        private static readonly IPropertyDefinition<string>
            NomProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, string>(x => x.Nom);

        /// <summary>
        /// Gets or sets the Nom value.
        /// </summary>
        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
            NonAbandonneesEstVisibleProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.NonAbandonneesEstVisible);

        /// <summary>
        /// Gets or sets the NonAbandonneesEstVisible value.
        /// </summary>
        public bool NonAbandonneesEstVisible
        {
            get { return GetValue(NonAbandonneesEstVisibleProperty); }
            set
            {
                // Same order as in AbandonneesEstVisible: store, then notify, so a change to
                // either visibility flag refreshes bindings on EstVisible.
                SetValue(NonAbandonneesEstVisibleProperty, value);
                NotifyOfPropertyChange(() => EstVisible);
            }
        }

        /// <summary>
        /// Nothing in this class moves items between NonAbandonnees and Abandonnees or checks that
        /// a piece sits in only one of them.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<DemandeDocumentPieceJustificativeModel>>
            NonAbandonneesProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, BindableCollection<DemandeDocumentPieceJustificativeModel>>(x => x.NonAbandonnees);

        /// <summary>
        /// Gets or sets the NonAbandonnees value.
        /// </summary>
        public BindableCollection<DemandeDocumentPieceJustificativeModel> NonAbandonnees
        {
            get { return GetValue(NonAbandonneesProperty); }
            set { SetValue(NonAbandonneesProperty, value); }
        }

        private static readonly IPropertyDefinition<GridColumnDefinitionModel> StatutModifRapideColonneDefinitionProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, GridColumnDefinitionModel>(x => x.StatutModifRapideColonneDefinition);

        /// <summary>
        /// Gets or sets the StatutModifRapideColonneDefinition value.
        /// </summary>
        public GridColumnDefinitionModel StatutModifRapideColonneDefinition
        {
            get { return GetValue(StatutModifRapideColonneDefinitionProperty); }
            set { SetValue(StatutModifRapideColonneDefinitionProperty, value); }
        }



        /// <summary>
        /// Plain stored reference; setting it raises no extra notification and leaves
        /// CheckboxStatut as it is.
        /// </summary>
        private static readonly IPropertyDefinition<DemandeDocumentsToggleStatutModel>
            ToggleStatutProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, DemandeDocumentsToggleStatutModel>(x => x.ToggleStatut);

        /// <summary>
        /// Gets or sets the ToggleStatut value.
        /// </summary>
        public DemandeDocumentsToggleStatutModel ToggleStatut
        {
            get { return GetValue(ToggleStatutProperty); }
            set { SetValue(ToggleStatutProperty, value); }
        }

        /// <summary>
        /// Setting ToutSelectionner only stores the flag; no code here walks Abandonnees or
        /// NonAbandonnees to change their items.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            ToutSelectionnerProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.ToutSelectionner);

        /// <summary>
        /// Gets or sets the ToutSelectionner value.
        /// </summary>
        public bool ToutSelectionner
        {
            get { return GetValue(ToutSelectionnerProperty); }
            set { SetValue(ToutSelectionnerProperty, value); }
        }

        /// <summary>
        /// Type and TiersCode are stored as given, null included, with no check on their content.
        /// </summary>
        private static readonly IPropertyDefinition<string>
            TypeProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, string>(x => x.Type);

        /// <summary>
        /// Gets or sets the Type value.
        /// </summary>
        public string Type
        {
            get { return GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        private static readonly IPropertyDefinition<string>
            TiersCodeProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, string>(x => x.TiersCode);

        /// <summary>
        /// Gets or sets the TiersCode value.
        /// </summary>
        public string TiersCode
        {
            get { return GetValue(TiersCodeProperty); }
            set { SetValue(TiersCodeProperty, value); }
        }

        /// <summary>
        /// Separate from the panel model's FormulairePieceJustificative of the same type; each is
        /// stored on its own instance and neither setter updates the other.
        /// </summary>
        private static readonly IPropertyDefinition<DemandeDocumentPieceJustificativeModel>
            FormulairePieceJustificativeProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, DemandeDocumentPieceJustificativeModel>(x => x.FormulairePieceJustificative);

        /// <summary>
        /// Gets or sets the FormulairePieceJustificative value.
        /// </summary>
        public DemandeDocumentPieceJustificativeModel FormulairePieceJustificative
        {
            get { return GetValue(FormulairePieceJustificativeProperty); }
            set { SetValue(FormulairePieceJustificativeProperty, value); }
        }


        /// <summary>
        /// Plain flag; nothing here ties it to the panel model's PieceEnCoursDEdition, so the two
        /// must be kept in step by the code that sets them.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            EstGroupeEnCoursDAjoutProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstGroupeEnCoursDAjout);

        /// <summary>
        /// Gets or sets the EstGroupeEnCoursDAjout value.
        /// </summary>
        public bool EstGroupeEnCoursDAjout
        {
            get { return GetValue(EstGroupeEnCoursDAjoutProperty); }
            set { SetValue(EstGroupeEnCoursDAjoutProperty, value); }
        }


        /// <summary>
        /// EstRenouvelantPremium, its Visible flag and its Modifiable flag are three independent
        /// stored values; setting one changes neither of the others and fires no callback.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            EstRenouvelantPremiumProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstRenouvelantPremium);

        /// <summary>
        /// Gets or sets the EstRenouvelantPremium value.
        /// </summary>
        public bool EstRenouvelantPremium
        {
            get { return GetValue(EstRenouvelantPremiumProperty); }
            set { SetValue(EstRenouvelantPremiumProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
            EstRenouvelantPremiumVisibleProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstRenouvelantPremiumVisible);

        /// <summary>
        /// Gets or sets the EstRenouvelantPremiumVisible value.
        /// </summary>
        public bool EstRenouvelantPremiumVisible
        {
            get { return GetValue(EstRenouvelantPremiumVisibleProperty); }
            set { SetValue(EstRenouvelantPremiumVisibleProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
            EstRenouvelantPremiumModifiableProperty = Property<DemandeDocumentPiecesJustificativesGroupeModel, bool>(x => x.EstRenouvelantPremiumModifiable);

        /// <summary>
        /// Gets or sets the EstRenouvelantPremiumModifiable value.
        /// </summary>
        public bool EstRenouvelantPremiumModifiable
        {
            get { return GetValue(EstRenouvelantPremiumModifiableProperty); }
            set { SetValue(EstRenouvelantPremiumModifiableProperty, value); }
        }

        /// <summary>
        /// Action en cas de changement de "Renouvellement missionnaire" de la pièce de demande.
        /// </summary>
        public Action<DemandeDocumentPiecesJustificativesGroupeModel> RenouvelantPremiumChangedAction { get; set; }

        /// <summary>
        /// En cas de changement de "Renouvellement missionnaire" de la pièce de demande.
        /// </summary>
        /// <param name="model"></param>
        public void RenouvelantPremiumChanged(DemandeDocumentPiecesJustificativesGroupeModel model)
        {
            // A null model returns at once, so the callback is not invoked at all.
            if (model == null) return;

            // RenouvelantPremiumChangedAction is invoked without a null check, so it must be
            // assigned before this is called with a non-null model; the callback receives the
            // argument, which need not be this instance.
            RenouvelantPremiumChangedAction(model);
        }
    }
}
