/*
 * Pairs a code with a date through two data-member properties.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    public class RefDateMaj
    {
        [DataMember()]
        public string Code { get; set; }

        [DataMember()]
        public DateTime Date { get; set; }
    }
}
