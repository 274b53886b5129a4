/*
 * A serializable envelope whose only member is one DossierQuestionnaireSante.
 */
namespace Pribenia.Telefi.Bo.Tarification
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class DemandeNecessiteQuestionnaireSante
    {
        [DataMember]
        public DossierQuestionnaireSante Dossier { get; set; }
    }
}
