/*
 * Serializable association of a Droit, an Utilisateur and an Actif flag. Only UtilisateurTelefi is
 * virtual.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    [DataContract(Namespace = "", IsReference = true)]
    public class RestrictionDroit
    {
        [DataMember]
        public Droit Droit { get; set; }
        [DataMember]
        public bool Actif { get; set; }
        [DataMember]
        public virtual Utilisateur UtilisateurTelefi { get; set; }
    }
}
