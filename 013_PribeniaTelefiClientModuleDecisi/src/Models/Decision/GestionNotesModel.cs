/*
 * Holds a settable NoteModel collection; replacing ListeNotes outright raises no property
 * notification, unlike adding items.
 */
using System.Collections.ObjectModel;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class GestionNotesModel : ModelAbstractBase
    {
        public ObservableCollection<NoteModel> ListeNotes { get; set; }

    }
}
