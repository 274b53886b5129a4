using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using static Pribenia.Telefi.Client.Module.OutilsAideVente.Services.SimulateurAssuranceAntiDecote;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.AssuranceAntiDecote
{
    /// <summary>
    /// Modele de données dédié à la vue Assurance anti-dépréciation
    /// </summary>
    public class AssuranceAntiDecoteModel : ModelAbstractBase
    {
        /// <summary>
        /// Propriété représentant si on affiche la légende de la simulation avec assurance
        /// </summary>
        public bool AfficherLegendAvecAssurance
        {
            // Defaults to false, so both legends and the title stay hidden until the view model
            // turns them on.
            get { return GetValue<bool>(AfficherLegendAvecAssuranceProperty); }
            set { SetValue<bool>(AfficherLegendAvecAssuranceProperty, value); }
        }

        /// <summary>
        /// Propriété représentant si on affiche la légende de la simulation sans assurance
        /// </summary>
        public bool AfficherLegendSansAssurance
        {
            get { return GetValue<bool>(AfficherLegendSansAssuranceProperty); }
            set { SetValue<bool>(AfficherLegendSansAssuranceProperty, value); }
        }

        /// <summary>
        /// Propriété représentant si on affiche le titre de la simulation avec assurance
        /// </summary>
        public bool AfficherTitreAvecAssurance
        {
            get { return GetValue<bool>(AfficherTitreAvecAssuranceProperty); }
            set { SetValue<bool>(AfficherTitreAvecAssuranceProperty, value); }
        }

        /// <summary>
        /// Propriéte représentant l'étape de la simulation d'assurance anti-décote
        /// </summary>
        public SimulateurAssuranceAntiDecoteEtape Etape
        {
            // The current simulation step; it is stored apart from EtapeIndex and nothing here
            // keeps the two in step.
            get { return GetValue<SimulateurAssuranceAntiDecoteEtape>(EtapeProperty); }
            set { SetValue<SimulateurAssuranceAntiDecoteEtape>(EtapeProperty, value); }
        }

        /// <summary>
        /// Propriéte représentant l'index de l'étape de la simulation d'assurance anti-décote
        /// </summary>
        public int EtapeIndex
        {
            // Defaults to zero with no default factory, and no range against the number of steps
            // is checked here.
            get { return GetValue<int>(EtapeIndexProperty); }
            set { SetValue<int>(EtapeIndexProperty, value); }
        }

        /// <summary>
        /// Propriété représentant le montant du prix d'achat d'un produit
        /// </summary>
        public double MontantPrixAchat
        {
            // This price is separate from the one in the financial calculator model, so a value
            // entered there does not appear here.
            get { return GetValue<double>(MontantPrixAchatProperty); }
            set { SetValue<double>(MontantPrixAchatProperty, value); }
        }

        /// <summary>
        /// Propriéte représentant les données de la simulation avec assurance
        /// </summary>
        public BindableCollection<LegendAndGroupStackBar> SimulationAvecAssurancePoints
        {
            // Never null on a new model, because the default factory creates an empty collection,
            // so the view can bind and add points straight away.
            get { return GetValue<BindableCollection<LegendAndGroupStackBar>>(SimulationAvecAssurancePointsProperty); }
            set
            {
                // Replacing the whole collection notifies the view through the model framework;
                // adding to the current collection instead goes through BindableCollection's own
                // change notification.
                SetValue<BindableCollection<LegendAndGroupStackBar>>(SimulationAvecAssurancePointsProperty, value);
            }
        }

        /// <summary>
        /// Propriéte représentant les données de la simulation sans assurance
        /// </summary>
        public BindableCollection<LegendAndGroupStackBar> SimulationSansAssurancePoints
        {
            // Starts out as its own empty collection; the default factory runs separately for the
            // two series, so they never share one instance by default.
            get { return GetValue<BindableCollection<LegendAndGroupStackBar>>(SimulationSansAssurancePointsProperty); }
            set
            {
                // Assigning the same collection to both series would make the two charts show the
                // same data.
                SetValue<BindableCollection<LegendAndGroupStackBar>>(SimulationSansAssurancePointsProperty, value);
            }
        }

        /// <summary>
        /// Definition de la Propriéte AfficherLegendAvecAssurance
        /// </summary>
        private static readonly
            IPropertyDefinition<bool> AfficherLegendAvecAssuranceProperty =
            Property<AssuranceAntiDecoteModel, bool>(x => x.AfficherLegendAvecAssurance);

        /// <summary>
        /// Definition de la Propriéte AfficherLegendSansAssurance
        /// </summary>
        private static readonly
            IPropertyDefinition<bool> AfficherLegendSansAssuranceProperty =
            Property<AssuranceAntiDecoteModel, bool>(x => x.AfficherLegendSansAssurance);

        /// <summary>
        /// Definition de la Propriéte AfficherTitreAvecAssurance
        /// </summary>
        private static readonly
            IPropertyDefinition<bool> AfficherTitreAvecAssuranceProperty =
            Property<AssuranceAntiDecoteModel, bool>(x => x.AfficherTitreAvecAssurance);

        /// <summary>
        /// Definition de la Propriéte EtapeIndex
        /// </summary>
        private static readonly
            IPropertyDefinition<int> EtapeIndexProperty = Property<AssuranceAntiDecoteModel, int>(x => x.EtapeIndex);

        /// <summary>
        /// Definition de la Propriéte Etape
        /// </summary>
        private static readonly
            IPropertyDefinition<SimulateurAssuranceAntiDecoteEtape>
            EtapeProperty = Property<AssuranceAntiDecoteModel, SimulateurAssuranceAntiDecoteEtape>(x => x.Etape);

        /// <summary>
        /// Definition de la Propriéte MontantPrixAchat
        /// </summary>
        private static readonly
            IPropertyDefinition<double>
            MontantPrixAchatProperty = Property<AssuranceAntiDecoteModel, double>(x => x.MontantPrixAchat);

        /// <summary>
        /// Definition de la Propriéte SimulationAvecAssurancePoints
        /// </summary>
        private static readonly
            IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>>
            SimulationAvecAssurancePointsProperty =
            Property<AssuranceAntiDecoteModel, BindableCollection<LegendAndGroupStackBar>>(
                x => x.SimulationAvecAssurancePoints,
                () => new BindableCollection<LegendAndGroupStackBar>());

        /// <summary>
        /// Definition de la Propriéte SimulationSansAssurancePoints
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<LegendAndGroupStackBar>>
            SimulationSansAssurancePointsProperty =
            Property<AssuranceAntiDecoteModel, BindableCollection<LegendAndGroupStackBar>>(
                x => x.SimulationSansAssurancePoints,
                () => new BindableCollection<LegendAndGroupStackBar>());
    }
}
