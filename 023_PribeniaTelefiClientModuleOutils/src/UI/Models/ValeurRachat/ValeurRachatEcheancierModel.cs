/*
 * Describes one row of a payment schedule: a date, a number, an amount, a count, an optional event
 * label with its amount, and optional remaining payments. Stored values go through static property
 * definitions and the GetValue and SetValue of ModelAbstractBase. EcheanceRestanteLibelle and
 * ModificationLibelle are not stored and are rebuilt from those values on each read.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ValeurRachat
{
    public class ValeurRachatEcheancierModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<double> MontantEcheanceProperty =
            Property<ValeurRachatEcheancierModel, double>(x => x.MontantEcheance);

        private static readonly IPropertyDefinition<int> NombreEcheanceProperty =
            Property<ValeurRachatEcheancierModel, int>(x => x.NombreEcheance);

        /// <summary>
        /// The property and its definition are spelled DateEchance, unlike the Echeance in the
        /// other names, and bindings must use this spelling.
        /// </summary>
        private static readonly IPropertyDefinition<System.DateTime> DateEchanceProperty =
            Property<ValeurRachatEcheancierModel, System.DateTime>(x => x.DateEchance);

        private static readonly IPropertyDefinition<int> NumeroEcheanceProperty =
            Property<ValeurRachatEcheancierModel, int>(x => x.NumeroEcheance);

        private static readonly IPropertyDefinition<string> EvenementSimulationProperty =
            Property<ValeurRachatEcheancierModel, string>(x => x.EvenementSimulation);

        /// <summary>
        /// The three nullable values let a row leave out its event amount and remaining payments.
        /// The two text properties check for this absence before they read any of them.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantModificationProperty =
            Property<ValeurRachatEcheancierModel, double?>(x => x.MontantModification);

        private static readonly IPropertyDefinition<int?> NombreEcheanceRestantProperty =
            Property<ValeurRachatEcheancierModel, int?>(x => x.NombreEcheanceRestant);

        private static readonly IPropertyDefinition<double?> MontantEcheanceRestantProperty =
            Property<ValeurRachatEcheancierModel, double?>(x => x.MontantEcheanceRestant);

        public System.DateTime DateEchance
        {
            get { return GetValue(DateEchanceProperty); }
            set { SetValue(DateEchanceProperty, value); }
        }

        /// <summary>
        /// Returns empty when MontantEcheanceRestant is null. Otherwise NombreEcheanceRestant must
        /// also hold a value, because reading Value of an empty int? throws
        /// InvalidOperationException. With 12 and 150.5 the result is "et 12 x 150.5 €", formatted
        /// in the current culture, so a French culture writes 150,5.
        /// </summary>
        public string EcheanceRestanteLibelle
        {
            get
            {
                return !MontantEcheanceRestant.HasValue
                    ? string.Empty
                    : string.Format("et {0} x {1} €", NombreEcheanceRestant.Value, MontantEcheanceRestant.Value);
            }
        }

        public string EvenementSimulation
        {
            get { return GetValue(EvenementSimulationProperty); }
            set { SetValue(EvenementSimulationProperty, value); }
        }

        /// <summary>
        /// Returns empty when EvenementSimulation is null or empty. Otherwise MontantModification
        /// must be set, or reading Value throws. With "E" and 200 the result is "E : 200 €". The
        /// presence check here uses the label, while EcheanceRestanteLibelle checks the amount.
        /// </summary>
        public string ModificationLibelle
        {
            get
            {
                return string.IsNullOrEmpty(EvenementSimulation)
                    ? string.Empty
                    : string.Format("{0} : {1} €", EvenementSimulation, MontantModification.Value);
            }
        }

        public double MontantEcheance
        {
            get { return GetValue(MontantEcheanceProperty); }
            set { SetValue(MontantEcheanceProperty, value); }
        }

        public double? MontantEcheanceRestant
        {
            get { return GetValue(MontantEcheanceRestantProperty); }
            set { SetValue(MontantEcheanceRestantProperty, value); }
        }

        public double? MontantModification
        {
            get { return GetValue(MontantModificationProperty); }
            set { SetValue(MontantModificationProperty, value); }
        }

        public int NombreEcheance
        {
            get { return GetValue(NombreEcheanceProperty); }
            set { SetValue(NombreEcheanceProperty, value); }
        }

        public int? NombreEcheanceRestant
        {
            get { return GetValue(NombreEcheanceRestantProperty); }
            set { SetValue(NombreEcheanceRestantProperty, value); }
        }

        public int NumeroEcheance
        {
            get { return GetValue(NumeroEcheanceProperty); }
            set { SetValue(NumeroEcheanceProperty, value); }
        }
    }
}
