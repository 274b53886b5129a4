/*
 * Describes a vehicle brand by code and label, with a warranty duration, a range count and two
 * string lists, each stored as an IList and serialized through a List proxy under the list's own
 * name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// BO des marques
    /// </summary>
    [DataContract(Namespace = "")]
    public class Marque : CodeLibelle
    {
        public Marque()
        {
        }

        public Marque(string code, string libelle, int dureeGarantie)
        {
            Code = code;
            DureeGarantie = dureeGarantie;
            Libelle = libelle;
        }

        [DataMember]
        public int DureeGarantie { get; set; }

        /// <summary>
        /// Permet de récupérer le nombre de gamme d'une marque
        /// </summary>
        /// <remarks>Utile surtout pour le Referentiel Ecotaxe</remarks>
        [DataMember]
        public int NbGammes { get; set; }

        public virtual IList<string> ListMarche { get; set; }

        /// <summary>
        /// The getter hands the serializer a List built by ConvertToList, and the setter stores the
        /// incoming List into ListMarche, so both properties share one value.
        /// </summary>
        [DataMember(Name = "ListMarche")]
        public virtual List<string> _NotUse_ListMarche
        {
            get { return ListMarche.ConvertToList(); }
            set { ListMarche = value; }
        }

        public virtual IList<string> ListRestrictionNature { get; set; }

        [DataMember(Name = "ListRestrictionNature")]
        public virtual List<string> _NotUse_ListRestrictionNature
        {
            get { return ListRestrictionNature.ConvertToList(); }
            set { ListRestrictionNature = value; }
        }


        /// <summary>
        /// Code, a space, then label: code "X" and label "Y" give "X Y".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", Code, Libelle);
        }
    }
}
