/*
 * Holds an optional piece as a code, a label and an integer type. The Obsolete attribute raises
 * only a warning, so existing uses still compile.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [DebuggerDisplay("GestionDocPieceOptionnelle[Code={Code} / Libelle={Libelle} / Type={Type}]")]
    [DataContract]
    [Obsolete("Le service spie semble ne plus distinguer les pièces optionnelles")]
    public class GestionDocPieceOptionnelle
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public int Type { get; set; }
    }
}
