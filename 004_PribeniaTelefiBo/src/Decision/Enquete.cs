/*
 * Serializable record of an inquiry on a deal: calling tool, deal id, type, date, inquirer and
 * free text.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    [DataContract]
    public class Enquete
    {
        [DataMember]
            public string CodeOutilAppelant { get; set; }

            [DataMember]
            public string IdAffaire { get; set; }

            [DataMember]
            public string TypeEnquete { get; set; }

            [DataMember]
            public DateTime DateEnquete { get; set; }

            [DataMember]
            public string Enqueteur { get; set; }

            [DataMember]
            public string EnqueteText { get; set; }

            /// <summary>
            /// An int, unlike the string IdAffaire; when unset it serializes as 0, just as
            /// DateEnquete serializes as DateTime.MinValue.
            /// </summary>
            [DataMember]
            public int EnqueteAffaire { get; set; }

    }
}
