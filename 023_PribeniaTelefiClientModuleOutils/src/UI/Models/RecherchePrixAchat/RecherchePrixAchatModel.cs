/*
 * Holds Apport and MensualiteSouhaitee as double inputs, the PrixAchatPoints collection and the
 * IsCool flag, all stored through static property definitions read and written by the GetValue and
 * SetValue of ModelAbstractBase.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.RecherchePrixAchat
{
    public class RecherchePrixAchatModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<double> ApportProperty =
            Property<RecherchePrixAchatModel, double>(x => x.Apport);

        private static readonly IPropertyDefinition<double> MensualiteSouhaiteeProperty =
            Property<RecherchePrixAchatModel, double>(x => x.MensualiteSouhaitee);

        /// <summary>
        /// The second argument is a default-value factory, so PrixAchatPoints starts as an empty
        /// BindableCollection and items can be added without assigning a collection first.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>> PrixAchatPointsProperty =
            Property<RecherchePrixAchatModel, BindableCollection<LegendAndGroupStackBar>>(x => x.PrixAchatPoints,
                () => new BindableCollection<LegendAndGroupStackBar>());

        private static readonly IPropertyDefinition<bool> IsCoolProperty =
            Property<RecherchePrixAchatModel, bool>(x => x.IsCool);

        public double Apport
        {
            get { return GetValue(ApportProperty); }
            set { SetValue(ApportProperty, value); }
        }

        public double MensualiteSouhaitee
        {
            get { return GetValue(MensualiteSouhaiteeProperty); }
            set { SetValue(MensualiteSouhaiteeProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> PrixAchatPoints
        {
            get { return GetValue(PrixAchatPointsProperty); }
            set { SetValue(PrixAchatPointsProperty, value); }
        }

        /// <summary>
        /// A plain stored bool that nothing in this class sets or reads, declared like the other
        /// properties.
        /// </summary>
        public bool IsCool
        {
            get { return GetValue(IsCoolProperty); }
            set { SetValue(IsCoolProperty, value); }
        }
    }
}
