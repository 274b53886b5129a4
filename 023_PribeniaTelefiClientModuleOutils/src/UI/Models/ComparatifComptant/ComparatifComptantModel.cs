/*
 * Stores the inputs and results for comparing two series of rows, SimulationComptant and
 * SimulationPlacement, together with separate interest and amount totals for each series and one
 * EcartMensualite figure. Every value sits in the ModelAbstractBase store under a static
 * definition, and the class computes nothing itself. Whatever fills the model must therefore set
 * the rows and their totals together, because no member here recalculates a total when a
 * collection changes. Duree, MontantEmprunte and Taux are independent settings beside the results.
 */
using System.Linq.Expressions;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifComptant
{
    public class ComparatifComptantModel : ModelAbstractBase
    {
        #region Properties

        public int Duree
        {
            get { return GetValue(DureeProperty); } 
            set { SetValue(DureeProperty, value); } 
        }
        
        /// <summary>
        /// No code here derives this from the two series; it keeps whatever value was last assigned
        /// through the setter.
        /// </summary>
        public double EcartMensualite
        {
            get { return GetValue(EcartMensualiteProperty); } 
            set { SetValue(EcartMensualiteProperty, value); } 
        }
        
        public double MontantEmprunte
        {
            get { return GetValue(MontantEmprunteProperty); } 
            set { SetValue(MontantEmprunteProperty, value); } 
        }
        
        /// <summary>
        /// SimulationComptant and SimulationPlacement share the ComparatifComptantSimulation row
        /// type but have separate definitions, so replacing one collection leaves the other
        /// untouched.
        /// </summary>
        public BindableCollection<ComparatifComptantSimulation> SimulationComptant
        {
            get { return GetValue(SimulationComptantProperty); } 
            set { SetValue(SimulationComptantProperty, value); } 
        }
        
        public BindableCollection<ComparatifComptantSimulation> SimulationPlacement
        {
            get { return GetValue(SimulationPlacementProperty); } 
            set { SetValue(SimulationPlacementProperty, value); } 
        }
        
        /// <summary>
        /// Taux is a plain double, and nothing here fixes whether it holds a percentage or a
        /// fraction, so every reader and writer of the model must agree on the scale.
        /// </summary>
        public double Taux
        {
            get { return GetValue(TauxProperty); } 
            set { SetValue(TauxProperty, value); } 
        }
        
        /// <summary>
        /// The four totals are stored values, not sums over the collections, so they can drift from
        /// the rows if only one side is updated.
        /// </summary>
        public double TotalInteretComptant
        {
            get { return GetValue(TotalInteretComptantProperty); } 
            set { SetValue(TotalInteretComptantProperty, value); } 
        }
        
        public double TotalInteretPlacement
        {
            get { return GetValue(TotalInteretPlacementProperty); } 
            set { SetValue(TotalInteretPlacementProperty, value); } 
        }
        
        public double TotalMontantComptant
        {
            get { return GetValue(TotalMontantComptantProperty); } 
            set { SetValue(TotalMontantComptantProperty, value); } 
        }
        
        public double TotalMontantPlacement
        {
            get { return GetValue(TotalMontantPlacementProperty); } 
            set { SetValue(TotalMontantPlacementProperty, value); } 
        }

        #endregion

        #region Properties Definition

        /// <summary>
        /// The definitions are listed in a different order from the properties. That order has no
        /// effect, because each definition is tied to its property only by its selector.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantEmprunteProperty = Property<ComparatifComptantModel, double>(x => x.MontantEmprunte);
        private static readonly IPropertyDefinition<int> DureeProperty = Property<ComparatifComptantModel, int>(x => x.Duree);
        private static readonly IPropertyDefinition<double> TauxProperty = Property<ComparatifComptantModel, double>(x => x.Taux);
        private static readonly IPropertyDefinition<BindableCollection<ComparatifComptantSimulation>> SimulationComptantProperty = Property<ComparatifComptantModel, BindableCollection<ComparatifComptantSimulation>>(x => x.SimulationComptant);
        private static readonly IPropertyDefinition<BindableCollection<ComparatifComptantSimulation>> SimulationPlacementProperty = Property<ComparatifComptantModel, BindableCollection<ComparatifComptantSimulation>>(x => x.SimulationPlacement);
        private static readonly IPropertyDefinition<double> TotalInteretComptantProperty = Property<ComparatifComptantModel, double>(x => x.TotalInteretComptant);
        private static readonly IPropertyDefinition<double> TotalMontantComptantProperty = Property<ComparatifComptantModel, double>(x => x.TotalMontantComptant);
        private static readonly IPropertyDefinition<double> TotalInteretPlacementProperty = Property<ComparatifComptantModel, double>(x => x.TotalInteretPlacement);
        private static readonly IPropertyDefinition<double> TotalMontantPlacementProperty = Property<ComparatifComptantModel, double>(x => x.TotalMontantPlacement);
        private static readonly IPropertyDefinition<double> EcartMensualiteProperty = Property<ComparatifComptantModel, double>(x => x.EcartMensualite);

        #endregion

    }

    /// <summary>
    /// Row type for either series; Total sits beside Montant on each row, and nothing in this class
    /// relates the two values.
    /// </summary>
    public class ComparatifComptantSimulation
    {
        public int Index { get; set; }
        public double Montant { get; set; }
        public double Total { get; set; }
    }
}
