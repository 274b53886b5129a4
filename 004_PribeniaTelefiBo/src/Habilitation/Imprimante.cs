/*
 * Pairs a login with a name in two virtual properties, each marked as a data member for
 * serialization.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// Object Imprimante.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public class Imprimante
    {
        [DataMember]
        public virtual string Login { get; set; }

        [DataMember]
        public virtual string Nom { get; set; }
    }
}
