using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Decision
{
    /// <summary>
    /// Numéro SIRET : identifiant de l'établissement où une personne exerce son activité.
    /// Comme une personne peut exercer son activité sur plusieurs sites différents, 
    /// elle peut posséder plusieurs SIRET. 
    /// </summary>
    [DataContract]
    public class Siret
    {
        /// <summary>
        /// 5 chiffres, en principe affecté par l'organisme qui immatricule l'établissement 
        /// 00000 = établissement principal de l'entreprise
        /// </summary>
        [DataMember]
        public string CodeNic { get; set; }

        /// <summary>
        /// 9 chiffres, le code SIREN, unique et propre à l'entreprise
        /// </summary>
        [DataMember]
        public string CodeSiren { get; set; }
    }
}
