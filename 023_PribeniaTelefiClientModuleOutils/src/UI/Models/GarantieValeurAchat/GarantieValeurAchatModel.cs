/*
 * Holds the state of a step-by-step simulation screen: the current step, durations, amounts, a
 * flag and several collections for display. Each public property reads and writes through a static
 * property definition passed to the GetValue and SetValue of ModelAbstractBase, so no value lives
 * in a field of this class. The using static import of SimulateurGarantieValeurAchat brings its
 * nested SimulateurGarantieValeurAchatEtape type into scope for Etape. TypeGVA, declared below, is
 * a plain class used only as the item type of TypesGva.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using static Pribenia.Telefi.Client.Module.OutilsAideVente.Services.SimulateurGarantieValeurAchat;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.GarantieValeurAchat
{
    public class GarantieValeurAchatModel : ModelAbstractBase
    {
        /// <summary>
        /// Every definition is static and created once per type, while each instance keeps its own
        /// values. The lambda points the definition at the property it backs, so renaming the
        /// property keeps the two linked.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeGvaSelectionneProperty =
            Property<GarantieValeurAchatModel, int>(x => x.DureeGvaSelectionne);

        private static readonly IPropertyDefinition<int> DureeProperty =
            Property<GarantieValeurAchatModel, int>(x => x.Duree);

        private static readonly IPropertyDefinition<int> EtapeIndexProperty =
            Property<GarantieValeurAchatModel, int>(x => x.EtapeIndex);

        /// <summary>
        /// The type is nested in SimulateurGarantieValeurAchat and is reached here through the
        /// using static import.
        /// </summary>
        private static readonly IPropertyDefinition<SimulateurGarantieValeurAchatEtape> EtapeProperty =
            Property<GarantieValeurAchatModel, SimulateurGarantieValeurAchatEtape>(x => x.Etape);

        private static readonly IPropertyDefinition<int> EvementApresXMoisProperty =
            Property<GarantieValeurAchatModel, int>(x => x.EvementApresXMois);

        private static readonly IPropertyDefinition<double> MontantCreditProperty =
            Property<GarantieValeurAchatModel, double>(x => x.MontantCredit);

        private static readonly IPropertyDefinition<double> MontantFranchiseAssureurProperty =
            Property<GarantieValeurAchatModel, double>(x => x.MontantFranchiseAssureur);

        private static readonly IPropertyDefinition<double> MontantPrixAchatProperty =
            Property<GarantieValeurAchatModel, double>(x => x.MontantPrixAchat);

        private static readonly IPropertyDefinition<double> MontantRemboursementGvaProperty =
            Property<GarantieValeurAchatModel, double>(x => x.MontantRemboursementGva);

        /// <summary>
        /// Scenarios, Simulations and SimulationFinalGarantieValeurAchat all hold
        /// LegendAndGroupStackBar items. None of their definitions passes a default-value factory,
        /// unlike PrixAchatPoints in RecherchePrixAchatModel.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>> ScenariosProperty =
            Property<GarantieValeurAchatModel, BindableCollection<LegendAndGroupStackBar>>(x => x.Scenarios);

        private static readonly IPropertyDefinition<bool> ShowRemboursementActiveProperty =
            Property<GarantieValeurAchatModel, bool>(x => x.ShowRemboursementActive);

        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>>
            SimulationFinalGarantieValeurAchatProperty =
                Property<GarantieValeurAchatModel, BindableCollection<LegendAndGroupStackBar>>(
                    x => x.SimulationFinalGarantieValeurAchat);

        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>> SimulationsProperty =
            Property<GarantieValeurAchatModel, BindableCollection<LegendAndGroupStackBar>>(x => x.Simulations);

        /// <summary>
        /// Each entry pairs a duration with a label. DureeGvaSelectionne is an int, so a selection
        /// matches an entry here by TypeGVA.Duree and not by reference.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<TypeGVA>> TypesGvaProperty =
            Property<GarantieValeurAchatModel, BindableCollection<TypeGVA>>(x => x.TypesGva);

        public int Duree
        {
            get { return GetValue(DureeProperty); }
            set { SetValue(DureeProperty, value); }
        }

        /// <summary>
        /// Stored apart from Duree. Writing either one leaves the other as it was.
        /// </summary>
        public int DureeGvaSelectionne
        {
            get { return GetValue(DureeGvaSelectionneProperty); }
            set { SetValue(DureeGvaSelectionneProperty, value); }
        }

        public SimulateurGarantieValeurAchatEtape Etape
        {
            get { return GetValue(EtapeProperty); }
            set { SetValue(EtapeProperty, value); }
        }

        /// <summary>
        /// Kept beside Etape as a separate int, and nothing in this class derives one from the
        /// other, so callers keep the pair consistent.
        /// </summary>
        public int EtapeIndex
        {
            get { return GetValue(EtapeIndexProperty); }

            set { SetValue(EtapeIndexProperty, value); }
        }

        public int EvementApresXMois
        {
            get { return GetValue(EvementApresXMoisProperty); }
            set { SetValue(EvementApresXMoisProperty, value); }
        }

        public double MontantCredit
        {
            get { return GetValue(MontantCreditProperty); }
            set { SetValue(MontantCreditProperty, value); }
        }

        public double MontantFranchiseAssureur
        {
            get { return GetValue(MontantFranchiseAssureurProperty); }
            set { SetValue(MontantFranchiseAssureurProperty, value); }
        }

        public double MontantPrixAchat
        {
            get { return GetValue(MontantPrixAchatProperty); }
            set { SetValue(MontantPrixAchatProperty, value); }
        }

        public double MontantRemboursementGva
        {
            get { return GetValue(MontantRemboursementGvaProperty); }
            set { SetValue(MontantRemboursementGvaProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> Scenarios
        {
            get { return GetValue(ScenariosProperty); }
            set { SetValue(ScenariosProperty, value); }
        }

        /// <summary>
        /// A plain bool that this class never links to MontantRemboursementGva, so the two are set
        /// independently.
        /// </summary>
        public bool ShowRemboursementActive
        {
            get { return GetValue(ShowRemboursementActiveProperty); }
            set { SetValue(ShowRemboursementActiveProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> SimulationFinalGarantieValeurAchat
        {
            get { return GetValue(SimulationFinalGarantieValeurAchatProperty); }
            set { SetValue(SimulationFinalGarantieValeurAchatProperty, value); }
        }

        public BindableCollection<LegendAndGroupStackBar> Simulations
        {
            get { return GetValue(SimulationsProperty); }
            set { SetValue(SimulationsProperty, value); }
        }

        public BindableCollection<TypeGVA> TypesGva
        {
            get { return GetValue(TypesGvaProperty); }
            set { SetValue(TypesGvaProperty, value); }
        }
    }

    /// <summary>
    /// Plain data with auto-properties, so unlike the models built on ModelAbstractBase it raises
    /// no change notification. Its Duree is the value DureeGvaSelectionne is compared with.
    /// </summary>
    public class TypeGVA
    {
        public int Duree { get; set; }

        public string Libelle { get; set; }
    }
}
