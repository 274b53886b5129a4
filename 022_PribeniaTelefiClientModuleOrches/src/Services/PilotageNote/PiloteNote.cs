/*
 * Reads and appends the notes held in a request's note metadata. GetListeNotes hands back the list
 * stored on the request, while AjouterNote builds a new list from the current notes plus the new
 * one and stores it back. The two methods share state only through demande.MetaDonneesNote.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged;
using Pribenia.Telefi.Bo.Tarification;

using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageNote
{
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency)]
    public class PiloteNote
    {


        protected readonly PropertyChangerCommonCheckAndChange CommonCheckAndChange;
        private readonly IReferentielRepository ReferentielRepository;

        public PiloteNote(
            IReferentielRepository referentielRepository,
            PropertyChangerCommonCheckAndChange commonCheckAndChange)
        {
            // Both dependencies are mandatory, and a null argument throws ArgumentNullException at
            // construction.
            this.CommonCheckAndChange = commonCheckAndChange ?? throw new ArgumentNullException(nameof(commonCheckAndChange));
            this.ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
        }


        public IList<Note> GetListeNotes(IDemande demande)
        {
            // Returns null, not an empty list, when the request has no note metadata; the stored
            // list itself may also be null.
            if (demande.MetaDonneesNote != null)
            {
                return demande.MetaDonneesNote.ListeNotes;
            }

            return null;
        }

        public Note AjouterNote(
            IDemande demande,
            Note note)
        {
            List<Note> ListeNotes = new List<Note>();
            // MetaDonneesNote must be set, since it is dereferenced here without a check; a null
            // ListeNotes simply starts the copy empty.
            if (demande.MetaDonneesNote.ListeNotes != null)
            {
                foreach (var tempnote in demande.MetaDonneesNote.ListeNotes)
                {

                    ListeNotes.Add(tempnote);
                }
            }

            // Nothing checks for duplicates, so the same note can be appended twice.
            ListeNotes.Add(note);
            // The old list is replaced rather than modified, so a list obtained earlier through
            // GetListeNotes does not contain the added note.
            demande.MetaDonneesNote.ListeNotes = ListeNotes;

            return note;
        }
    }
}
