/*
 * Holds the inputs, current step and display collection of a step-based simulation, with every
 * property stored through a static property definition and the GetValue and SetValue of
 * ModelAbstractBase. Amounts are doubles, durations and month counts are ints, and
 * PlageDureePolitiquePrix carries a Range<int> from the infrastructure library. The using static
 * import of SimulateurPertePecuniere supplies the nested SimulateurPertePecuniereEtape type used
 * by Etape.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using static Pribenia.Telefi.Client.Module.OutilsAideVente.Services.SimulateurPertePecuniere;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.PertePecuniere
{
    public class PertePecuniereModel : ModelAbstractBase
    {
        /// <summary>
        /// Definitions are static and built once per type, each instance keeps its own values, and
        /// the lambda binds a definition to its property by expression.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeProperty =
            Property<PertePecuniereModel, int>(x => x.Duree);

        private static readonly IPropertyDefinition<int> EtapeIndexProperty =
            Property<PertePecuniereModel, int>(x => x.EtapeIndex);

        private static readonly IPropertyDefinition<SimulateurPertePecuniereEtape> EtapeProperty =
            Property<PertePecuniereModel, SimulateurPertePecuniereEtape>(x => x.Etape);

        private static readonly IPropertyDefinition<int> EvenementApresXMoisProperty =
            Property<PertePecuniereModel, int>(x => x.EvenementApresXMois);

        private static readonly IPropertyDefinition<double> MontantApportProperty =
            Property<PertePecuniereModel, double>(x => x.MontantApport);

        private static readonly IPropertyDefinition<double> MontantFranchiseProperty =
            Property<PertePecuniereModel, double>(x => x.MontantFranchise);

        private static readonly IPropertyDefinition<double> MontantPrixAchatProperty =
            Property<PertePecuniereModel, double>(x => x.MontantPrixAchat);

        /// <summary>
        /// Held as an ordinary stored value. The model does not clamp Duree to this range, so Duree
        /// can be set outside it.
        /// </summary>
        private static readonly IPropertyDefinition<Range<int>> PlageDureePolitiquePrixProperty =
            Property<PertePecuniereModel, Range<int>>(x => x.PlageDureePolitiquePrix);

        /// <summary>
        /// The only collection in this model, and its definition passes no default-value factory.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>> SimulationsProperty =
            Property<PertePecuniereModel, BindableCollection<LegendAndGroupStackBar>>(x => x.Simulations);

        public int Duree
        {
            get { return GetValue(DureeProperty); }
            set { SetValue(DureeProperty, value); }
        }

        public SimulateurPertePecuniereEtape Etape
        {
            get { return GetValue(EtapeProperty); }
            set { SetValue(EtapeProperty, value); }
        }

        /// <summary>
        /// Stored separately from Etape, so setting one leaves the other unchanged.
        /// </summary>
        public int EtapeIndex
        {
            get { return GetValue(EtapeIndexProperty); }

            set { SetValue(EtapeIndexProperty, value); }
        }

        /// <summary>
        /// Spelled EvenementApresXMois here but EvementApresXMois in GarantieValeurAchatModel, so a
        /// binding must use each model's own name.
        /// </summary>
        public int EvenementApresXMois
        {
            get { return GetValue(EvenementApresXMoisProperty); }
            set { SetValue(EvenementApresXMoisProperty, value); }
        }

        public double MontantApport
        {
            get { return GetValue(MontantApportProperty); }
            set { SetValue(MontantApportProperty, value); }
        }

        public double MontantFranchise
        {
            get { return GetValue(MontantFranchiseProperty); }
            set { SetValue(MontantFranchiseProperty, value); }
        }

        public double MontantPrixAchat
        {
            get { return GetValue(MontantPrixAchatProperty); }
            set { SetValue(MontantPrixAchatProperty, value); }
        }

        public Range<int> PlageDureePolitiquePrix
        {
            get { return GetValue(PlageDureePolitiquePrixProperty); }
            set { SetValue(PlageDureePolitiquePrixProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> Simulations
        {
            get { return GetValue(SimulationsProperty); }
            set { SetValue(SimulationsProperty, value); }
        }
    }
}
