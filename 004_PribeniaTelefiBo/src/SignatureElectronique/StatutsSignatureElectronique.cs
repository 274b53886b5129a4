/*
 * Steps reached by an electronic signature, ending with Termine. With no explicit values, members
 * are numbered 0 to 5 in declaration order, so reordering them changes their numbers.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.SignatureElectronique
{
    /// <summary>
    /// Statuts d'une signature électronique
    /// </summary>
    [DataContract(Namespace = "")]
    public enum StatutsSignatureElectronique
    {
        [EnumMember]
        TermineUtilisateur,

        [EnumMember]
        TermineGetDocsFromDictao,

        [EnumMember]
        TermineCreateEspacesClients,

        [EnumMember]
        TermineSendMailConcession,

        [EnumMember]
        TermineSendMailQsMeqs,

        [EnumMember]
        Termine
    }
}
