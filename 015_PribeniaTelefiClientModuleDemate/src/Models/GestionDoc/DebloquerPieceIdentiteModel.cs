/*
 * Holds two flags, EstActif and EstVisible, each stored in the inherited property store through a
 * static definition with no starting value given. The flags are independent, and nothing here
 * makes one depend on the other.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    public class DebloquerPieceIdentiteModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<bool> EstActifProperty = Property <DebloquerPieceIdentiteModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty = Property <DebloquerPieceIdentiteModel, bool>(x => x.EstVisible);

        public bool EstActif
        {
            get
            {
                return GetValue(EstActifProperty);
            }
            set
            {
                SetValue(EstActifProperty, value);
            }
        }

        public bool EstVisible
        {
            get
            {
                return GetValue(EstVisibleProperty);
            }
            set
            {
                SetValue(EstVisibleProperty, value);
            }
        }
    }
}
