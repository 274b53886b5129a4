/*
 * A serializable attachment record holding the raw bytes, a content type, a file name, an Id and
 * an attachment kind; it has no behavior of its own.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Messagerie
{
    [DataContract]
    public class EmailAttachment
    {
        [DataMember]
        public virtual EmailAttachmentType AttachmentType { get; set; }

        [DataMember]
        public virtual byte[] Content { get; set; }

        [DataMember]
        public virtual string ContentType { get; set; }

        [DataMember]
        public virtual string FileName { get; set; }

        [DataMember]
        public virtual string Id { get; set; }
    }
}
