/*
 * Carries the equipment and option lists found for a vehicle model, serialized as a data contract
 * with an empty namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    [DataContract(Namespace = "")]
    public class InformationModeleBienResultat
    {
        /// <summary>
        /// Equipements
        /// </summary>
        [DataMember]
        public virtual List<Equipement> Equipements { get; set; }

        /// <summary>
        /// Options
        /// </summary>
        [DataMember]
        public virtual List<Option> Options { get; set; }

        /// <summary>
        /// Starts both lists empty, so a result built in code can be filled or read without a null
        /// check.
        /// </summary>
        public InformationModeleBienResultat()
        {
            Equipements = new List<Equipement>();
            Options = new List<Option>();
        }
    }
}
