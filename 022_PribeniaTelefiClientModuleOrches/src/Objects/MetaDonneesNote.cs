/*
 * Holds the notes attached to a request as a settable list; nothing in this class creates it, so
 * it stays null until assigned.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Notes attachées à la demande.
    /// </summary>
    public class MetaDonneesNote : IMetaDonneesNote
    {
        public IList<Note> ListeNotes { get; set; }
    }
}
