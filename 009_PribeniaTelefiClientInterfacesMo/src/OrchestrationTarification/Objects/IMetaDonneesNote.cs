using Pribenia.Telefi.Bo.Tarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Méatadonnées liées aux notes
    /// </summary>
    public interface IMetaDonneesNote
    {
        /// <summary>
        /// Obtient la liste des notes
        /// </summary>
        IList<Note> ListeNotes { get; set; }
    }
}
