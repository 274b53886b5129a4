/*
 * Holds the state of a toggle tied to a required document piece: active, checked and visible flags
 * plus the requirement state. The checked flag is recomputed whenever the requirement state is
 * assigned.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class DemandeDocumentsToggleStatutModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<bool> EstActifProperty =
            Property<DemandeDocumentsToggleStatutModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstCocheProperty =
            Property<DemandeDocumentsToggleStatutModel, bool>(x => x.EstCoche);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty =
            Property<DemandeDocumentsToggleStatutModel, bool>(x => x.EstVisible);

        private static readonly IPropertyDefinition<DemandeDocumentPieceRequisEtat>
            RequisEtatProperty = Property<DemandeDocumentsToggleStatutModel, DemandeDocumentPieceRequisEtat>(x => x.RequisEtat);

        #region Bindings

        public bool EstActif
        {
            get => GetValue(EstActifProperty);
            set => SetValue(EstActifProperty, value);
        }

        public bool EstCoche
        {
            get => GetValue(EstCocheProperty);
            set => SetValue(EstCocheProperty, value);
        }

        public bool EstVisible
        {
            get => GetValue(EstVisibleProperty);
            set => SetValue(EstVisibleProperty, value);
        }

        public DemandeDocumentPieceRequisEtat RequisEtat
        {
            get => GetValue(RequisEtatProperty);
            set
            {
                SetValue(RequisEtatProperty, value);
                // The state is stored first and EstCoche is derived from it afterwards. Assigning
                // OK sets EstCoche to true, and any other value sets it to false. Setting EstCoche
                // directly leaves RequisEtat unchanged, so the two can disagree until RequisEtat
                // is assigned again.
                EstCoche = value == DemandeDocumentPieceRequisEtat.OK;
            }
        }

        #endregion Bindings
    }
}
