/*
 * Holds one entry of the nested ValeursRachat lists in ValeurRachatModel, which Echeance.Valeur
 * also references, as a model whose every property has no backing field. Each property has a
 * static IPropertyDefinition built by Property<ValeurRachatItemModel, T> from a lambda that names
 * the property, and its getter and setter go through the base class's GetValue and SetValue.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ValeurRachat
{
    public class ValeurRachatItemModel : ModelAbstractBase
    {
        /// <summary>
        /// The definitions are static, so one definition per property is shared by every instance,
        /// while the value itself is read and written per instance through GetValue and SetValue.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateEchanceProperty = Property<ValeurRachatItemModel, DateTime>(x => x.DateEchance);
        private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<ValeurRachatItemModel, bool>(x => x.EstSelectionnee);
        private static readonly IPropertyDefinition<bool> EstVisibleProperty = Property<ValeurRachatItemModel, bool>(x => x.EstVisible);
        private static readonly IPropertyDefinition<double> MontantArgusProperty = Property<ValeurRachatItemModel, double>(x => x.MontantArgus);
        private static readonly IPropertyDefinition<double> MontantRachatProperty = Property<ValeurRachatItemModel, double>(x => x.MontantRachat);
        private static readonly IPropertyDefinition<double> MontantResultatSimulationProperty = Property<ValeurRachatItemModel, double>(x => x.MontantResultatSimulation);
        private static readonly IPropertyDefinition<int> NumeroEcheanceProperty = Property<ValeurRachatItemModel, int>(x => x.NumeroEcheance);

        public DateTime DateEchance
        {
            get { return GetValue(DateEchanceProperty); }
            set { SetValue(DateEchanceProperty, value); }
        }

        /// <summary>
        /// EstSelectionnee and EstVisible are independent flags; nothing here ties either of them
        /// to the other or to Echeance.EstSelectionnable.
        /// </summary>
        public bool EstSelectionnee
        {
            get { return GetValue(EstSelectionneeProperty); }
            set { SetValue(EstSelectionneeProperty, value); }
        }

        public bool EstVisible
        {
            get { return GetValue(EstVisibleProperty); }
            set { SetValue(EstVisibleProperty, value); }
        }

        public double MontantArgus
        {
            get { return GetValue(MontantArgusProperty); }
            set { SetValue(MontantArgusProperty, value); }
        }

        public double MontantRachat
        {
            get { return GetValue(MontantRachatProperty); }
            set { SetValue(MontantRachatProperty, value); }
        }

        public double MontantResultatSimulation
        {
            get { return GetValue(MontantResultatSimulationProperty); }
            set { SetValue(MontantResultatSimulationProperty, value); }
        }

        /// <summary>
        /// This NumeroEcheance is a separate value from Echeance.NumeroEcheance; neither class
        /// copies one into the other, so code that fills both has to set both.
        /// </summary>
        public int NumeroEcheance
        {
            get { return GetValue(NumeroEcheanceProperty); }
            set { SetValue(NumeroEcheanceProperty, value); }
        }
    }
}
