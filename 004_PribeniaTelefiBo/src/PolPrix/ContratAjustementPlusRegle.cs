/*
 * A rule adds its MontantDelta to a ContratAjustementPlus amount only when every one of its
 * conditions holds for the evaluation context. ContratAjustementPlus.GetMontantAAjuster walks the
 * rules in Numero order and sums the deltas of the applicable ones. BuildCondition renders the
 * same conditions as one readable text.
 */
namespace Pribenia.Telefi.Bo.PolPrix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;


    [DataContract(Namespace = "", IsReference = true)]
    [DebuggerDisplay("ContratAjustementPlusRegle[Condition={Condition} / Montant={MontantDelta}")]
    [Serializable]
    public class ContratAjustementPlusRegle
    {
        [DataMember]
        public virtual string IdContratAjustementPlusRegle { get; set; }

        [DataMember]
        public virtual int Numero { get; set; }

        [DataMember]
        public virtual string Condition { get; set; }

        /// <summary>
        /// Added as is to the contract's base Montant when EstApplicable is true; its sign is not
        /// checked.
        /// </summary>
        [DataMember]
        public virtual double MontantDelta { get; set; }

        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        [DataMember]
        public virtual string LoginCreation { get; set; }

        [DataMember]
        public virtual string LoginModification { get; set; }

        /// Contrainte de clé étrangère : IdContratAjustementPlus.
        [DataMember]
        public virtual string IdContratAjustementPlus { get; set; }

        /// <summary>
        /// Liste des conditions.
        /// </summary>
        public virtual IList<ContratAjustementPlusRegleCondition> ListConditions { get; set; }

        /// <summary>
        /// Liste des conditions : propriété utilisée pour les échanges serialize/deserialize.
        /// </summary>
        [DataMember(Name = "ListConditions")]
        public virtual List<ContratAjustementPlusRegleCondition> _NotUse_ListConditions
        {
            get { return ListConditions.ConvertToList(); }
            // Deserialization writes the list through here into ListConditions, which
            // EstApplicable and BuildCondition read.
            set { ListConditions = value; }
        }

        public virtual string BuildCondition()
        {
            if (ListConditions == null || ListConditions.Count == 0)
            {
                return String.Empty;
            }
            // A single condition is returned directly, without sorting or a separator.
            if (ListConditions.Count == 1)
            {
                return ListConditions[0].GetCondition();
            }

            var sb = new StringBuilder(128);
            // Sorting by Numero fixes the text order: conditions numbered 2 and 1 with texts B and
            // A give "A et B".
            var conditions = ListConditions.OrderBy(c => c.Numero).ToList();

            var max = conditions.Count;
            var last = max - 1;
            for (int i = 0; i < max; i++)
            {
                string texteCondition = conditions[i].GetCondition();
                sb.Append(texteCondition);

                // The separator goes only between items, so three conditions get two " et ".
                if (i != last)
                {
                    sb.Append(" et ");
                }
            }

            return sb.ToString();
        }

        public virtual bool EstApplicable(ContratAjustementPlusEvaluationContext context)
        {
            // A rule with no conditions is never applicable, so its MontantDelta never counts.
            if (ListConditions == null || ListConditions.Count == 0)
            {
                return false;
            }

            foreach (ContratAjustementPlusRegleCondition condition in
                ListConditions.OrderBy(c => c.Numero).ToList())
            {
                // Conditions are joined by AND: the first failing one ends the check, so later
                // ones in Numero order are not evaluated.
                if (!condition.EstApplicable(context))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
