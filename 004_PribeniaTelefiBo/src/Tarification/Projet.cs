/*
 * Identifies a project by id, creator login and administrative creation date.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// IsReference keeps a shared project instance written once in a serialized graph.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    [DebuggerDisplay("Projet[IdProjet='{IdProjet}']")]
    public class Projet
    {
        [DataMember]
        public virtual long IdProjet { get; set; }

        [DataMember]
        public virtual string CodeLoginCreation { get; set; }

        [DataMember]
        public virtual DateTime DateCreaAdm { get; set; }
    }
}
