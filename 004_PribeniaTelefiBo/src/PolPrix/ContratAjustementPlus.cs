namespace Pribenia.Telefi.Bo.PolPrix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;


    /// <summary>
    /// Sent with object references preserved (IsReference), so a rule list shared between contracts
    /// is serialized once rather than copied.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    [DebuggerDisplay("ContratAjustementPlus[Code={IdContratAjustementPlus} / Libelle={Libelle} / Montant={Montant} ]")]
    public class ContratAjustementPlus
    {
        [DataMember]
        public virtual string IdContratAjustementPlus { get; set; }

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual double Montant { get; set; }

        [DataMember]
        public virtual string Commentaire { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        /// Liste des règles.
        public virtual IList<ContratAjustementPlusRegle> ListRegles { get; set; }

        /// Liste des règles : propriété utilisée pour les échanges serialize/deserialize.
        [DataMember(Name = "ListRegles")]
        public virtual List<ContratAjustementPlusRegle> _NotUse_ListRegles
        {
            // ListRegles itself carries no DataMember; rules cross the wire only through this
            // List-typed mirror, which the setter writes back to ListRegles.
            get { return ListRegles.ConvertToList(); }
            set { ListRegles = value; }
        }

        /// <summary>
        /// Renvoit le montant réel calculé en appliquant le montant de base et en ajustant avec les règles
        /// </summary>
        /// <returns></returns>
        public double GetMontant(ContratAjustementPlusEvaluationContext context)
        {
            double montantBase = Montant;
            double montantAjustement = GetMontantAAjuster(context);
            // Example: base 500 with applicable rules of +30 and -10 gives 520. With no rules or
            // none applicable, the base is returned unchanged.
            return montantBase + montantAjustement;
        }

        /// <summary>
        /// Calcul du montant à apporter au montant du contrat ajustement plus
        /// Montant réel fonction des règles de montants et conditions
        /// </summary>
        /// <returns></returns>
        public double GetMontantAAjuster(ContratAjustementPlusEvaluationContext context)
        {
            double montant = 0.0;
            // A null or empty rule list adds nothing rather than failing.
            if (ListRegles == null || ListRegles.Count == 0)
            {
                return montant;
            }

            // Rules are summed in Numero order. Every applicable rule contributes, so overlapping
            // rules stack instead of the first match winning.
            foreach (var regle in ListRegles.OrderBy(c => c.Numero).ToList())
            {
                if (regle.EstApplicable(context))
                {
                    // MontantDelta may be negative, which lowers the amount.
                    montant += regle.MontantDelta;
                }
            }

            return montant;
        }
    }
}
