/*
 * Describes one tier of a repayment schedule: duration, monthly amounts with and without services
 * (incl. and excl. tax), rates, period, first and last instalment numbers, outstanding capital at
 * start and end, and order.
 */
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    [DataContract(Namespace = "")]
    public class Palier
    {
        [DataMember]
        public virtual int? NombreMois { get; set; }

        [DataMember]
        public virtual double? ValeurMensuelHorsPrestation { get; set; }

        [DataMember]
        public virtual double? ValeurMensuelAvecPrestation { get; set; }

        [DataMember]
        public virtual double? ValeurMensuelHorsPrestationHT { get; set; }

        [DataMember]
        public virtual double? ValeurMensuelAvecPrestationHT { get; set; }

        [DataMember]
        public virtual double? Tica { get; set; }

        [DataMember]
        public virtual double? Teg { get; set; }

        [DataMember]
        public virtual double? Taeg { get; set; }

        [DataMember]
        public virtual double? TauxPeriode { get; set; }

        [DataMember]
        public virtual int? Periodicite { get; set; }

        [DataMember]
        public virtual int? NumeroEcheanceDebut { get; set; }

        [DataMember]
        public virtual int? NumeroEcheanceFin { get; set; }

        [DataMember]
        public virtual double? CrdInitial { get; set; }

        [DataMember]
        public virtual double? CrdFinal { get; set; }

        [DataMember]
        public virtual int? NumeroOrdre { get; set; }

        /// <summary>
        /// Resets the four monthly amounts to 0.0 rather than null; rates, durations, instalment
        /// bounds and outstanding capital stay as they were.
        /// </summary>
        public virtual void RazMensualites()
        {
            this.ValeurMensuelHorsPrestation = 0.0;
            this.ValeurMensuelAvecPrestation = 0.0;
            this.ValeurMensuelHorsPrestationHT = 0.0;
            this.ValeurMensuelAvecPrestationHT = 0.0;
        }
    }
}
