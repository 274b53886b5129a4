/*
 * Holds a collection of TiersModel entries and the selected entry, as plain auto-properties
 * outside the property store. Neither is initialised, so both stay null until assigned.
 */
using System.Collections.ObjectModel;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class DecisionDetailsAnterioriteModel : ModelAbstractBase
    {
        public ObservableCollection<TiersModel> Tiers { get; set; }

        public TiersModel CurrentSelection { get; set; }

        public DecisionDetailsAnterioriteModel()
        {
        }
    }
}
