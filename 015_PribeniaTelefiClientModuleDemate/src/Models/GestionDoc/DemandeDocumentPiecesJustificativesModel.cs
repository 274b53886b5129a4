/*
 * Holds the bindable state of a whole pieces panel for one request: flags about the affair, the
 * states of two buttons, the GroupesDePieces collection of group models, the status mode flags,
 * permission flags, an editing flag and grid column definitions. Each member is a plain property
 * backed by a static definition and read and written through the base class's GetValue and
 * SetValue. No setter here raises extra notifications or derives one value from another, so
 * keeping the flags consistent with each other and with the groups is left to whatever code
 * assigns them.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    /// <summary>
    /// As in the group model, static definitions are shared by every instance while values are held
    /// per instance through GetValue and SetValue.
    /// </summary>
    public class DemandeDocumentPiecesJustificativesModel : ModelAbstractBase
    {

        /// <summary>
        /// AffairePossedeUnCoContractant and AffairePossedeUneCaution are independent flags;
        /// setting one does not change the other or any group.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            AffairePossedeUnCoContractantProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.AffairePossedeUnCoContractant);

        /// <summary>
        /// Gets or sets the AffairePossedeUnCoContractant value.
        /// </summary>
        public bool AffairePossedeUnCoContractant
        {
            get { return GetValue(AffairePossedeUnCoContractantProperty); }
            set { SetValue(AffairePossedeUnCoContractantProperty, value); }
        }


        private static readonly IPropertyDefinition<bool>
            AffairePossedeUneCautionProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.AffairePossedeUneCaution);

        /// <summary>
        /// Gets or sets the AffairePossedeUneCaution value.
        /// </summary>
        public bool AffairePossedeUneCaution
        {
            get { return GetValue(AffairePossedeUneCautionProperty); }
            set { SetValue(AffairePossedeUneCautionProperty, value); }
        }

        /// <summary>
        /// The EtatBoutonModel is stored by reference, so replacing it notifies through SetValue,
        /// while changes made inside the existing instance do not pass through this setter.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel>
            BoutonNouvellePieceAttendueProperty = Property<DemandeDocumentPiecesJustificativesModel, EtatBoutonModel>(x => x.BoutonNouvellePieceAttendue);

        /// <summary>
        /// Gets or sets the BoutonNouvellePieceAttendue value.
        /// </summary>
        public EtatBoutonModel BoutonNouvellePieceAttendue
        {
            get { return GetValue(BoutonNouvellePieceAttendueProperty); }
            set { SetValue(BoutonNouvellePieceAttendueProperty, value); }
        }

        /// <summary>
        /// A second button state, stored separately from BoutonNouvellePieceAttendue; nothing here
        /// keeps the two in step.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel>
        BoutonPiecesJustificativesValiderLesStatutsProperty = Property<DemandeDocumentPiecesJustificativesModel, EtatBoutonModel>(x => x.BoutonPiecesJustificativesValiderLesStatuts);

        /// <summary>
        /// Gets or sets the BoutonPiecesJustificativesValiderLesStatuts value.
        /// </summary>
        public EtatBoutonModel BoutonPiecesJustificativesValiderLesStatuts
        {
            get { return GetValue(BoutonPiecesJustificativesValiderLesStatutsProperty); }
            set { SetValue(BoutonPiecesJustificativesValiderLesStatutsProperty, value); }
        }

        /// <summary>
        /// The group model declares a property of the same name and type; this panel-level value is
        /// not pushed down to the groups by any code here.
        /// </summary>
        private static readonly IPropertyDefinition<GridColumnDefinitionModel>
            BoutonsModificationColonneDefinitionProperty = Property<DemandeDocumentPiecesJustificativesModel, GridColumnDefinitionModel>(x => x.BoutonsModificationColonneDefinition);

        /// <summary>
        /// Gets or sets the BoutonsModificationColonneDefinition value.
        /// </summary>
        public GridColumnDefinitionModel BoutonsModificationColonneDefinition
        {
            get { return GetValue(BoutonsModificationColonneDefinitionProperty); }
            set { SetValue(BoutonsModificationColonneDefinitionProperty, value); }
        }

        /// <summary>
        /// Separate from the FormulairePieceJustificative on each group; the two properties share a
        /// type but are stored on different instances and neither setter updates the other.
        /// </summary>
        private static readonly IPropertyDefinition<DemandeDocumentPieceJustificativeModel>
            FormulairePieceJustificativeProperty = Property<DemandeDocumentPiecesJustificativesModel, DemandeDocumentPieceJustificativeModel>(x => x.FormulairePieceJustificative);

        /// <summary>
        /// Gets or sets the FormulairePieceJustificative value.
        /// </summary>
        public DemandeDocumentPieceJustificativeModel FormulairePieceJustificative
        {
            get { return GetValue(FormulairePieceJustificativeProperty); }
            set { SetValue(FormulairePieceJustificativeProperty, value); }
        }

        /// <summary>
        /// Replacing the collection goes through SetValue, while adding or removing groups on the
        /// existing BindableCollection raises only that collection's change events.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel>>
            GroupesDePiecesProperty = Property<DemandeDocumentPiecesJustificativesModel, BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel>>(x => x.GroupesDePieces);

        /// <summary>
        /// Gets or sets the GroupesDePieces value.
        /// </summary>
        public BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel> GroupesDePieces
        {
            get { return GetValue(GroupesDePiecesProperty); }
            set { SetValue(GroupesDePiecesProperty, value); }
        }

        /// <summary>
        /// ModeCheckboxStatutVisible and ModeToggleStatutVisible are stored independently, so
        /// nothing here stops both from being true or both false at once.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            ModeCheckboxStatutVisibleProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.ModeCheckboxStatutVisible);

        /// <summary>
        /// Gets or sets the ModeCheckboxStatutVisible value.
        /// </summary>
        public bool ModeCheckboxStatutVisible
        {
            get { return GetValue(ModeCheckboxStatutVisibleProperty); }
            set { SetValue(ModeCheckboxStatutVisibleProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
            ModeToggleStatutVisibleProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.ModeToggleStatutVisible);

        /// <summary>
        /// Gets or sets the ModeToggleStatutVisible value.
        /// </summary>
        public bool ModeToggleStatutVisible
        {
            get { return GetValue(ModeToggleStatutVisibleProperty); }
            set { SetValue(ModeToggleStatutVisibleProperty, value); }
        }

        /// <summary>
        /// PeutInitialiserNouvellePieceAttendue is a plain flag and is not linked to the
        /// BoutonNouvellePieceAttendue state by this class.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            PeutInitialiserNouvellePieceAttendueProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.PeutInitialiserNouvellePieceAttendue);

        /// <summary>
        /// Gets or sets the PeutInitialiserNouvellePieceAttendue value.
        /// </summary>
        public bool PeutInitialiserNouvellePieceAttendue
        {
            get { return GetValue(PeutInitialiserNouvellePieceAttendueProperty); }
            set { SetValue(PeutInitialiserNouvellePieceAttendueProperty, value); }
        }

        /// <summary>
        /// PeutModifierListePieces and PeutVisualiserListePiecesAbandonnees are stored as given; no
        /// code here applies them to the groups' visibility flags or collections.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
        PeutModifierListePiecesProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.PeutModifierListePieces);

        /// <summary>
        /// Gets or sets the PeutModifierListePieces value.
        /// </summary>
        public bool PeutModifierListePieces
        {
            get { return GetValue(PeutModifierListePiecesProperty); }
            set { SetValue(PeutModifierListePiecesProperty, value); }
        }

        private static readonly IPropertyDefinition<bool>
        PeutVisualiserListePiecesAbandonneesProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.PeutVisualiserListePiecesAbandonnees);

        /// <summary>
        /// Gets or sets the PeutVisualiserListePiecesAbandonnees value.
        /// </summary>
        public bool PeutVisualiserListePiecesAbandonnees
        {
            get { return GetValue(PeutVisualiserListePiecesAbandonneesProperty); }
            set { SetValue(PeutVisualiserListePiecesAbandonneesProperty, value); }
        }

        /// <summary>
        /// Plain flag with no link to the groups' EstGroupeEnCoursDAjout; callers must keep the two
        /// consistent themselves.
        /// </summary>
        private static readonly IPropertyDefinition<bool>
            PieceEnCoursDEditionProperty = Property<DemandeDocumentPiecesJustificativesModel, bool>(x => x.PieceEnCoursDEdition);

        /// <summary>
        /// Gets or sets the PieceEnCoursDEdition value.
        /// </summary>
        public bool PieceEnCoursDEdition
        {
            get { return GetValue(PieceEnCoursDEditionProperty); }
            set { SetValue(PieceEnCoursDEditionProperty, value); }
        }

        /// <summary>
        /// Counterpart of the group model's StatutModifRapideColonneDefinition, stored separately
        /// and not copied to or from it here.
        /// </summary>
        private static readonly IPropertyDefinition<GridColumnDefinitionModel> StatutModifRapideColonneDefinitionProperty = Property<DemandeDocumentPiecesJustificativesModel, GridColumnDefinitionModel>(x => x.StatutModifRapideColonneDefinition);

        /// <summary>
        /// Gets or sets the StatutModifRapideColonneDefinition value.
        /// </summary>
        public GridColumnDefinitionModel StatutModifRapideColonneDefinition
        {
            get { return GetValue(StatutModifRapideColonneDefinitionProperty); }
            set { SetValue(StatutModifRapideColonneDefinitionProperty, value); }
        }
    }
}
