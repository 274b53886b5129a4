/*
 * Holds a flat record of a brand model: identifiers and codes, validity dates, technical figures,
 * public price including tax, and links to its brand, range, nature, energy and body objects.
 * Every property is a data member with an empty namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Biens
{
    /// <summary>
    /// Bo des Modeles
    /// </summary>
    [DataContract(Namespace = "")]
    public class MarqueModele
    {
        [DataMember] public string RowId { get; set; }
        [DataMember] public int Code { get; set; }
        /// <summary>
        /// Unlike the bool of the same name on Modele, this flag is a string here.
        /// </summary>
        [DataMember] public string IsBoiteAutomatique { get; set; }
        [DataMember] public string CodeClasse { get; set; }
        [DataMember] public string CodeGenre { get; set; }
        [DataMember] public string CodeCysatix { get; set; }
        [DataMember] public string CodeJato { get; set; }
        [DataMember] public string CodeStatut { get; set; }
        [DataMember] public string CodeType { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset value serializes as DateTime.MinValue instead
        /// of being left out.
        /// </summary>
        [DataMember] public DateTime DateDebut { get; set; }
        [DataMember] public DateTime DateFin { get; set; }
        [DataMember] public int Co2 { get; set; }
        [DataMember] public int KTMA { get; set; }
        [DataMember] public string LibelleDesignationA { get; set; }
        [DataMember] public string LibelleDesignationB { get; set; }
        [DataMember] public string LibelleModele { get; set; }
        [DataMember] public double MontantPrixPublicTTC { get; set; }
        /// <summary>
        /// Cylindree, Ptac, Ptra and Puissance are nullable and may be absent, while the other
        /// numeric figures default to zero.
        /// </summary>
        [DataMember] public int? Cylindree { get; set; }
        [DataMember] public int NbPlacesAssises { get; set; }
        [DataMember] public int NbRapports { get; set; }
        [DataMember] public int Poids { get; set; }
        [DataMember] public int NbPortes { get; set; }
        [DataMember] public double? Ptac { get; set; }
        [DataMember] public double? Ptra { get; set; }
        [DataMember] public int? Puissance { get; set; }
        [DataMember] public int PuissanceDin { get; set; }
        [DataMember] public Marque Marque { get; set; }
        [DataMember] public Gamme Gamme { get; set; }
        [DataMember] public Nature Nature { get; set; }
        [DataMember] public Energie Energie { get; set; }
        [DataMember] public Carosserie Carosserie { get; set; }

        /// <summary>
        /// Numeric code, then model label: 1234 and "ABC" give "1234 ABC".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}", Code, LibelleModele);
        }
    }
}
