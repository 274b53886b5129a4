using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPresta
{
    /// <summary>
    /// Permet de definir le type d'une règle d'arbitrage
    /// ALLocation - SEFonction - SEPrix
    /// </summary>
    [DataContract(Namespace = "")]    
    [Serializable]

    public class TypeRegleArbitrage
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public virtual int IdTypeRegleArbitrage { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }
    }
}
