/*
 * Holds a settable collection of EnqueteModel; replacing the whole collection raises no property
 * notification.
 */
using System.Collections.ObjectModel;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class GestionEnquetesModel : ModelAbstractBase
    {
        public ObservableCollection<EnqueteModel> Enquetes { get; set; }

    }
}
