/*
 * Holds one tarification's vehicle, option, service and catalogue values for export and flattens
 * them into a single semicolon-delimited CSV line. Every field except IdTarification is written by
 * ToCSV in a fixed column order, so any change to that order changes the export layout. Numeric
 * amounts are formatted with the current culture and then given a dot as the decimal separator.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// The empty namespace keeps the serialized element names free of a contract namespace prefix.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TarifExportFLD
    {
        [DataMember]
        public long IdTarification { get; set; }
        [DataMember]
        public double MontantVehiculeHT { get; set; }
        [DataMember]
        public double MontantEquipementHT { get; set; }
        [DataMember]
        public double MontantOptionHT { get; set; }
        [DataMember]
        public double TauxRemise { get; set; }
        [DataMember]
        public double MontantFraisDiversHT { get; set; }
        [DataMember]
        public int DureeFinancement { get; set; }
        [DataMember]
        public double MontantValeurRachatHT { get; set; }
        [DataMember]
        public double MontantMaintenance { get; set; }
        [DataMember]
        public double MontantPneu { get; set; }
        [DataMember]
        public double MontantPneuThermo { get; set; }
         [DataMember]
        public string LibelleMarque { get; set; }
        [DataMember]
        public string LibelleModele { get; set; }
        [DataMember]
        public string LibelleGamme { get; set; }
        [DataMember]
        public string CodeEnergie { get; set; }
        [DataMember]
        public string LibelleOptions { get; set; }
        [DataMember]
        public string LibelleEquipements { get; set; }
        [DataMember]
        public long NbKilometreContrat { get; set; }
        [DataMember]
        public string CodeModeleCYSATIX { get; set; }
        [DataMember]
        public string CodeModeleJATO { get; set; }


        public TarifExportFLD()
        {
        }

        /// <summary>
        /// Produces nineteen columns joined by ";" with no header and no trailing delimiter;
        /// IdTarification is not among them.
        /// </summary>
        public string ToCSV()
        {
            string delim = ";";

            // double.ToString() follows the current culture, so under a comma-decimal culture
            // 1234.5 prints "1234,5" and the Replace turns it into "1234.5"; under a dot culture
            // the Replace changes nothing.
            return MontantVehiculeHT.ToString().Replace(",",".") + delim +
                MontantEquipementHT.ToString().Replace(",", ".") + delim +
                MontantOptionHT.ToString().Replace(",", ".") + delim +
                TauxRemise.ToString().Replace(",", ".") + delim +
                MontantFraisDiversHT.ToString().Replace(",", ".") + delim +
                DureeFinancement.ToString() + delim +
                MontantValeurRachatHT.ToString().Replace(",", ".") + delim +
                MontantMaintenance.ToString().Replace(",", ".") + delim +
                MontantPneu.ToString().Replace(",", ".") + delim +
                MontantPneuThermo.ToString().Replace(",", ".") + delim +
                LibelleMarque + delim +
                LibelleModele + delim +
                LibelleGamme + delim +
                CodeEnergie + delim +
                LibelleOptions + delim +
                LibelleEquipements +
                delim + NbKilometreContrat.ToString() +
                delim + CodeModeleCYSATIX +
                delim + CodeModeleJATO
                ;


        }

        private static double? ToNullableDouble(string number)
        {
            double? result = null;

            if (!string.IsNullOrEmpty(number))
            {
                number = number.Replace(".", ",");
                result = Convert.ToDouble(number);
            }

            return result;
        }
    }
}
