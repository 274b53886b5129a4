/*
 * Holds the bindable state of a document-management list: six buttons, each described by its own
 * EtatBoutonModel, plus flags, the supporting-documents model and an unlock model. Every property
 * reads and writes through a static IPropertyDefinition declared in the class, so values live in
 * the ModelAbstractBase store and not in backing fields. No property here is computed from
 * another. Callers set each value themselves, and nothing in the class links a flag to the model
 * it sits beside.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class DemandeDocumentsGestionListeModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is created once per type from a lambda that names its property, so the
        /// property is identified by expression and not by a string. A rename done through
        /// refactoring keeps the key and the property aligned.
        /// </summary>
        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonControleContratProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonControleContrat);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonInversionFlagDematerialiseeProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonInversionFlagDematerialisee);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonOuvrirFaxAccordProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonOuvrirFaxAccord);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonOuvrirFicheControleProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonOuvrirFicheControle);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonOuvrirThereforeProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonOuvrirTherefore);

        private static readonly IPropertyDefinition<EtatBoutonModel> BoutonDemanderArchivageProperty =
            Property<DemandeDocumentsGestionListeModel, EtatBoutonModel>(x => x.BoutonDemanderArchivage);

        /// <summary>
        /// A plain flag stored as given. Nothing in this class derives it from the button states or
        /// from the supporting-documents model.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAffaireDematerialiseeProperty =
            Property<DemandeDocumentsGestionListeModel, bool>(x => x.EstAffaireDematerialisee);

        /// <summary>
        /// Declared as bool? and not bool, so the stored value can be null as well as true or
        /// false.
        /// </summary>
        private static readonly IPropertyDefinition<bool?> EstTarificationTransfereeEkipProperty =
            Property<DemandeDocumentsGestionListeModel, bool?>(x => x.EstTarificationTransfereeEkip);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty =
            Property<DemandeDocumentsGestionListeModel, bool>(x => x.EstVisible);

        private static readonly IPropertyDefinition<DemandeDocumentPiecesJustificativesModel> PiecesJustificativesProperty =
            Property<DemandeDocumentsGestionListeModel, DemandeDocumentPiecesJustificativesModel>(x => x.PiecesJustificatives);

        private static readonly IPropertyDefinition<bool> SEEstDebloquePIProperty =
            Property<DemandeDocumentsGestionListeModel, bool>(x => x.SEEstDebloquePI);

        private static readonly IPropertyDefinition<DebloquerPieceIdentiteModel> SEDebloquerPIProperty =
            Property<DemandeDocumentsGestionListeModel, DebloquerPieceIdentiteModel>(x => x.SEDebloquerPI);

        /// <summary>
        /// Each button property holds a whole EtatBoutonModel. Assigning a new instance replaces it
        /// through SetValue, while changing EstActif or EstVisible on the current instance only
        /// changes that object's own properties.
        /// </summary>
        public EtatBoutonModel BoutonInversionFlagDematerialisee
        {
            get => GetValue(BoutonInversionFlagDematerialiseeProperty);
            set => SetValue(BoutonInversionFlagDematerialiseeProperty, value);
        }

        public EtatBoutonModel BoutonOuvrirFaxAccord
        {
            get => GetValue(BoutonOuvrirFaxAccordProperty);
            set => SetValue(BoutonOuvrirFaxAccordProperty, value);
        }

        public EtatBoutonModel BoutonOuvrirFicheControle
        {
            get => GetValue(BoutonOuvrirFicheControleProperty);
            set => SetValue(BoutonOuvrirFicheControleProperty, value);
        }

        public EtatBoutonModel BoutonOuvrirTherefore
        {
            get => GetValue(BoutonOuvrirThereforeProperty);
            set => SetValue(BoutonOuvrirThereforeProperty, value);
        }

        public EtatBoutonModel BoutonDemanderArchivage
        {
            get => GetValue(BoutonDemanderArchivageProperty);
            set => SetValue(BoutonDemanderArchivageProperty, value);
        }

        public EtatBoutonModel BoutonControleContrat
        {
            get => GetValue(BoutonControleContratProperty);
            set => SetValue(BoutonControleContratProperty, value);
        }

        public bool EstAffaireDematerialisee
        {
            get => GetValue(EstAffaireDematerialiseeProperty);
            set => SetValue(EstAffaireDematerialiseeProperty, value);
        }

        /// <summary>
        /// Recuperer Valeur de la tarification EKIP
        /// </summary>
        public bool? EstTarificationTransfereeEkip
        {
            // Callers and bindings must handle three states here: null stays distinct from false.
            get => GetValue(EstTarificationTransfereeEkipProperty);
            set => SetValue(EstTarificationTransfereeEkipProperty, value);
        }

        /// <summary>
        /// Visibility for the whole list, kept apart from the per-button EstVisible flags. Hiding
        /// the list does not change any button's own state.
        /// </summary>
        public bool EstVisible
        {
            get => GetValue(EstVisibleProperty);
            set => SetValue(EstVisibleProperty, value);
        }

        /// <summary>
        /// The same model type is also exposed by DemandeDocumentsLectureListeModel. Whether both
        /// hold one shared instance depends on what callers assign.
        /// </summary>
        public DemandeDocumentPiecesJustificativesModel PiecesJustificatives
        {
            get => GetValue(PiecesJustificativesProperty);
            set => SetValue(PiecesJustificativesProperty, value);
        }

        /// <summary>
        /// Stored independently of SEDebloquerPI. Assigning one does not update the other, so
        /// callers keep them consistent.
        /// </summary>
        public bool SEEstDebloquePI
        {
            get => GetValue(SEEstDebloquePIProperty);
            set => SetValue(SEEstDebloquePIProperty, value);
        }

        /// <summary>
        /// Debloquer la piece d'identité
        /// </summary>
        public DebloquerPieceIdentiteModel SEDebloquerPI
        {
            get => GetValue(SEDebloquerPIProperty);
            set => SetValue(SEDebloquerPIProperty, value);
        }
    }
}
