using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    /// <summary>
    /// Type d'une pièce jointe de mail
    /// </summary>
    [DataContract]
    public enum EmailAttachmentType
    {
    }
}
