/*
 * A serializable type that adds no members to CodeLibelle, so all of its data comes from that base
 * class.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class Devise : CodeLibelle
    {
    }
}
