/*
 * Data contract, with no XML namespace, for one document in an electronic signature.
 * DocumentBuilder fills it and computes its file name, MIME type, display fields and acquisition
 * fields from TypeDocument. ToString writes every data-member property out as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    [DataContract(Namespace = "")]
    public class Document
    {

        [DataMember]
        public ICollection<string> StockagesDocumentChannel { get; set; }

        /// <summary>
        /// Left out of the data contract, so the raw bytes are not serialized with the other
        /// members and are skipped by ToString.
        /// </summary>
        [IgnoreDataMember]
        public byte[] Contenu { get; set; }

        [DataMember]
        public TypesDocument TypeDocument { get; set; }

        [DataMember]
        public ICollection<string> StockagesDictao { get; set; }

        [DataMember]
        public ICollection<string> Signataires { get; set; }

        [DataMember]
        public string CodeDocumentDictao { get; set; }

        [DataMember]
        public string CodeDocumentKSL { get; set; }

        [DataMember]
        public string Clause { get; set; }

        [DataMember]
        public ICollection<ZoneSignature> ZonesSignature { get; set; }

        /// <summary>
        /// Null for PieceIdentite, which DocumentBuilder gives no display order.
        /// </summary>
        [DataMember]
        public int? DisplayOrder { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string MimeType { get; set; }

        [DataMember]
        public int CodeTypeAcquisition { get; set; }

        [DataMember]
        public int CodeCategorieAcquisition { get; set; }

        [DataMember]
        public string DisplayText { get; set; }

        /// <summary>
        /// Reflects over the public properties of Document and writes one "Name =&gt; value" line
        /// for each property marked DataMember. It uses typeof rather than GetType, so properties
        /// added by a subclass are skipped. Null values print as empty text, and collections print
        /// their type name instead of their items.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            Type type = typeof(Document);
            foreach (PropertyInfo p in type.GetProperties())
            {
                var attributes = from a in p.GetCustomAttributes(typeof(DataMemberAttribute), false).OfType<DataMemberAttribute>()
                                 select a;
                if (attributes.Any())
                {
                    sb.AppendLine(p.Name + " => " + p.GetValue(this, null));
                }
            } 
            return sb.ToString();
        }
    }
}
