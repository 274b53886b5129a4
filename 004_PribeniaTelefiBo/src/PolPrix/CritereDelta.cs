using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente le critère delta
    /// </summary>
    [DataContract(Namespace = "")]
    public class CritereDelta
    {
        /// <summary>
        /// code du critère delta
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// libellé
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Gets or sets the critere delta conditionss.
        /// </summary>
        /// <value>The critere delta conditionss.</value>
        public virtual IList<CritereDeltaConditions> ListeCritereDeltaConditions { get; set; }

        /// <summary>
        /// Gets or sets the _not use critere delta conditionss.
        /// </summary>
        /// <value>The _not use critere delta conditionss.</value>
        [DataMember(Name = "ListeCritereDeltaConditions")]
        public virtual List<CritereDeltaConditions> _NotUse_ListeCritereDeltaConditions
        {
            // The data contract needs a concrete List. This wrapper carries the conditions under
            // the wire name "ListeCritereDeltaConditions" while code uses the IList property.
            get { return this.ListeCritereDeltaConditions.ConvertToList(); }
            // The deserialized list is assigned as is and becomes the backing collection.
            set { ListeCritereDeltaConditions = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CritereDelta"/> a mettre en production.
        /// </summary>
        /// <value><c>true</c> if a mettre en production; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool AMettreEnProduction { get; set; }

        /// <summary>
        /// Gets or sets the login a mettre en production.
        /// </summary>
        /// <value>The login a mettre en production.</value>
        [DataMember]
        public virtual string LoginAMettreEnProduction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CritereDelta"/> is production.
        /// </summary>
        /// <value><c>true</c> if is production; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool EnProduction { get; set; }
    }
}
