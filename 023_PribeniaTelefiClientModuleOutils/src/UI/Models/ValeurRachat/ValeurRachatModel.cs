/*
 * Gathers the values of one ValeurRachat computation into a model: a date, an amount with minimum
 * and maximum, two differences and an equivalent rate. It also holds two collection shapes, a list
 * of lists of ValeurRachatItemModel and a BindableCollection of LegendAndGroupStackBar entries
 * from the UI components library. As in the item model, each property is stored through a static
 * property definition and the base class's GetValue and SetValue, not through fields.
 */
using System;
using System.Collections.Generic;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ValeurRachat
{
    public class ValeurRachatModel : ModelAbstractBase
    {
        /// <summary>
        /// One static definition per property, shared by all instances, with each instance's value
        /// kept through the base class.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateEcheanceProperty = Property<ValeurRachatModel, DateTime>(x => x.DateEcheance);
        private static readonly IPropertyDefinition<double> EcartAgiosProperty = Property<ValeurRachatModel, double>(x => x.EcartAgios);
        private static readonly IPropertyDefinition<int> EcartDureeProperty = Property<ValeurRachatModel, int>(x => x.EcartDuree);
        /// <summary>
        /// MontantMinimum and MontantMaximum are stored independently of Montant; this class
        /// neither clamps Montant into that range nor checks that the minimum does not exceed the
        /// maximum.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantMaximumProperty = Property<ValeurRachatModel, double>(x => x.MontantMaximum);
        private static readonly IPropertyDefinition<double> MontantMinimumProperty = Property<ValeurRachatModel, double>(x => x.MontantMinimum);
        private static readonly IPropertyDefinition<double> MontantProperty = Property<ValeurRachatModel, double>(x => x.Montant);
        private static readonly IPropertyDefinition<double> TegEquivalentProperty = Property<ValeurRachatModel, double>(x => x.TegEquivalent);
        /// <summary>
        /// BindableCollection is Caliburn's observable collection, so adding or removing points is
        /// seen by bound views without replacing the property value.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>> ValeursRachatPointProperty = Property<ValeurRachatModel, BindableCollection<LegendAndGroupStackBar>>(x => x.ValeursRachatPoint);
        /// <summary>
        /// The outer list holds groups and each inner list holds one group's items. List&lt;T&gt;
        /// raises no collection notifications, so only assigning a whole new outer list goes
        /// through SetValue, while edits inside existing lists bypass it.
        /// </summary>
        private static readonly IPropertyDefinition<List<List<ValeurRachatItemModel>>> ValeursRachatProperty = Property<ValeurRachatModel, List<List<ValeurRachatItemModel>>>(x => x.ValeursRachat);

        public DateTime DateEcheance
        {
            get { return GetValue(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }

        public double EcartAgios
        {
            get { return GetValue(EcartAgiosProperty); }
            set { SetValue(EcartAgiosProperty, value); }
        }

        /// <summary>
        /// EcartDuree is an int, unlike the double-valued EcartAgios beside it.
        /// </summary>
        public int EcartDuree
        {
            get { return GetValue(EcartDureeProperty); }
            set { SetValue(EcartDureeProperty, value); }
        }

        public double Montant
        {
            get { return GetValue(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }

        public double MontantMaximum
        {
            get { return GetValue(MontantMaximumProperty); }
            set { SetValue(MontantMaximumProperty, value); }
        }

        public double MontantMinimum
        {
            get { return GetValue(MontantMinimumProperty); }
            set { SetValue(MontantMinimumProperty, value); }
        }

        public double TegEquivalent
        {
            get { return GetValue(TegEquivalentProperty); }
            set { SetValue(TegEquivalentProperty, value); }
        }

        public List<List<ValeurRachatItemModel>> ValeursRachat
        {
            get { return GetValue(ValeursRachatProperty); }
            set { SetValue(ValeursRachatProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> ValeursRachatPoint
        {
            get { return GetValue(ValeursRachatPointProperty); }
            set { SetValue(ValeursRachatPointProperty, value); }
        }
    }
}
