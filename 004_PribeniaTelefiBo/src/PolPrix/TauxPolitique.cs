using Pribenia.Telefi.Bo.ReseauCommercial;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Policy rate with its dated history in ListTaux; ValeurActuelle is derived from that history,
    /// not stored.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TauxPolitique
    {



        /// <summary>
        /// Code du Taux des politiques
        /// </summary>
        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Libellé du taux des politiques
        /// </summary>
        [DataMember]
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Valeur du taux des politiques
        /// </summary>
        [DataMember]
        public virtual double ValeurActuelle
        {
            // Picks the history entry in force today. The start date is inclusive and the end date
            // exclusive, and a null end date means still valid. Find returns the first match in
            // list order, so overlapping periods resolve to the earlier entry.
            get
            {
                // With no history list loaded the getter returns the -999.00 marker instead of
                // throwing. A list with no entry in force also yields the -999.00 marker.
                if (ListTaux != null)
                {
                    var taux = ListTaux.Find(t => (t.DateDebutValidite <= DateTime.Today) && ((t.DateFinValidite == null) || t.DateFinValidite > DateTime.Today));
                    return taux != null ? taux.Valeur : -999.00;
                }
                else
                    return -999.00;
            }

            // Empty setter so the computed value can appear in the data contract; a value received
            // on deserialization is discarded and recomputed from ListTaux.
            set { }
        }
        /// <summary>
        /// Type du taux des politiques
        /// </summary>
        [DataMember]
        public virtual TypeTauxPolitique TypeTauxPolitique { get; set; }

        /// <summary>
        /// Marche du taux des politiques
        /// </summary>
        [DataMember]
        public virtual Marche Marche { get; set; }

        /// <summary>
        /// Liste des taux
        /// </summary>
        public virtual IList<TauxHistorique> ListTaux { get; set; }


        /// <summary>
        /// Liste des taux
        /// </summary>
        [DataMember(Name = "ListTaux")]
        public virtual List<TauxHistorique> _NotUse_ListTaux
        {
            // Serialization wrapper exposing ListTaux under the contract name ListTaux.
            get { return ListTaux.ConvertToList(); }
            set { ListTaux = value; }
        }

        /// <summary>
        /// date de création
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// date de modification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// login de la création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// login de la modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }
    }
}
