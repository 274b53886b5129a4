using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.ReseauCommercial;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente les paramètres d'une limite (règle de dérogation d'applicabilité à un projet)
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class Limite
    {
        /// <summary>
        /// code de la limite
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        /// <value>The libelle.</value>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// commentaire de la limite
        /// </summary>
        [DataMember]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// DateCreation
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// DateModification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// login de création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// login de modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// Gets or sets the date debut validite.
        /// </summary>
        /// <value>The date debut validite.</value>
        [DataMember]
        public virtual DateTime DateDebutValidite { get; set; }

        /// <summary>
        /// Gets or sets the date fin validite.
        /// </summary>
        /// <value>The date fin validite.</value>
        [DataMember]
        public virtual DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Gets or sets the login debut validite.
        /// </summary>
        /// <value>The login debut validite.</value>
        [DataMember]
        public virtual string LoginDebutValidite { get; set; }

        /// <summary>
        /// Gets or sets the login fin validite.
        /// </summary>
        /// <value>The login fin validite.</value>
        [DataMember]
        public virtual string LoginFinValidite { get; set; }

        /// <summary>
        /// Gets or sets the marche.
        /// </summary>
        /// <value>The marche.</value>
        [DataMember]
        public virtual Marche Marche { get; set; }

        /// <summary>
        /// Gets or sets the limite conditionss.
        /// </summary>
        /// <value>The limite conditionss.</value>
        public virtual IList<LimiteConditions> ListeLimiteCondition { get; set; }

        /// <summary>
        /// Gets or sets the _not use limite conditionss.
        /// </summary>
        /// <value>The _not use limite conditionss.</value>
        [DataMember(Name = "ListeLimiteCondition")]
        public virtual List<LimiteConditions> _NotUse_ListeLimiteCondition
        {
            // Conditions travel as "ListeLimiteCondition" through this concrete List. Limite is
            // IsReference, so a condition's back-reference to its Limite serializes as a reference
            // instead of recursing.
            get { return this.ListeLimiteCondition.ConvertToList(); }
            // Deserialization replaces the whole collection with the received list.
            set { ListeLimiteCondition = value; }
        }        

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Limite"/> a mettre en production.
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
        /// Gets or sets a value indicating whether this <see cref="Limite"/> is production.
        /// </summary>
        /// <value><c>true</c> if is production; otherwise, <c>false</c>.</value>
        [DataMember]
        public virtual bool EnProduction { get; set; }
    }
}
