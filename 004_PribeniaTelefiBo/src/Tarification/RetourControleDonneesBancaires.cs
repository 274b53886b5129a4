/*
 * Returns a bank data check: a validity flag, error messages and the checked items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// No Namespace given, so the contract uses the default data contract namespace, unlike most
    /// types here.
    /// </summary>
    [DataContract()]
    public class RetourControleDonneesBancaires
    {
        [DataMember()]
        public Boolean EstValide { get; set; }

        [DataMember()]
        public List<string> MessageErreurs { get; set; }

        [DataMember()]
        public List<RetourItemControleDonneesBancaires> Items { get; set; }
    }
}
