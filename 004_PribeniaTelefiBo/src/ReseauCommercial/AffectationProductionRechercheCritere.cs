/*
 * Serializable search criteria for production assignments. The filters cover asset category,
 * origin, region, sector, managing company, a list of contributor codes and an assignment id. The
 * class overrides the base criteria's root alias and default sort property. IsReference = true
 * makes the serializer preserve shared object references.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(IsReference = true, Namespace = "")]
    public class AffectationProductionRechercheCritere : RechercheCritereBase<AffectationProduction>
    {
        [DataMember]
        public string CodeCategorieBien { get; set; }

        [DataMember]
        public string CodeOrigine { get; set; }

        [DataMember]
        public string CodeRegion { get; set; }

        /// <summary>
        /// May be null when not filtered; nothing here initialises it.
        /// </summary>
        [DataMember]
        public List<string> CodesApporteur { get; set; }

        [DataMember]
        public string CodeSecteur { get; set; }

        [DataMember]
        public string CodeSocieteGestion { get; set; }

        [DataMember]
        public bool DeterminerRegleAAppliquer { get; set; }

        [DataMember]
        public string IdAffectation { get; set; }

        /// <summary>
        /// Fixed alias "ap" supplied to the base criteria in place of its own root alias.
        /// </summary>
        public override string RootAlias
        {
            get
            {
                return "ap";
            }
        }

        /// <summary>
        /// Results are sorted by "Poids" when no other order property is given.
        /// </summary>
        public override string OrderPropertyDefault
        {
            get
            {
                return "Poids";
            }
        }
    }
}
