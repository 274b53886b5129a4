/*
 * Note kinds on a data contract with an empty namespace; the aliases below add no new values.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public enum NoteType
    {
        [EnumMember] NoteLibre = 1,
        [EnumMember] FilDiscussion = 2,

        // Noms employés par les modules clients.
        NOTE = NoteLibre,
        Note = NoteLibre,
        Libre = NoteLibre,
        Fil = FilDiscussion,
    }
}
