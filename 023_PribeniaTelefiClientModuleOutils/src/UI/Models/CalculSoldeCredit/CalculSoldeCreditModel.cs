/*
 * Holds the state of one screen as typed properties whose values live in the ModelAbstractBase
 * store rather than in backing fields. Each getter and setter passes the matching static
 * definition at the bottom of the class to GetValue or SetValue. The definitions must therefore
 * stay in step with the properties they name. A plain row class supplies the items of the exposed
 * collection.
 */
using System;
using System.Linq.Expressions;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.CalculSoldeCredit
{
    public class CalculSoldeCreditModel : ModelAbstractBase
    {
        #region Properties

        /// <summary>
        /// Kept as a string, whereas each CalculSoldeCreditSimulation row holds a DateTime, so code
        /// moving a value between the two must convert it.
        /// </summary>
        public string DateDebutContrat
        {
            get { return GetValue(DateDebutContratProperty); } 
            set { SetValue(DateDebutContratProperty, value); } 
        }
        
        public int Duree
        {
            get { return GetValue(DureeProperty); } 
            set { SetValue(DureeProperty, value); } 
        }
        
        public double MontantEcheance
        {
            get { return GetValue(MontantEcheanceProperty); } 
            set { SetValue(MontantEcheanceProperty, value); } 
        }
        
        public double MontantEmprunte
        {
            get { return GetValue(MontantEmprunteProperty); } 
            set { SetValue(MontantEmprunteProperty, value); } 
        }
        
        /// <summary>
        /// Rows can be added to the BindableCollection in place, and it reports those changes
        /// itself; assigning a whole new collection goes through SetValue instead.
        /// </summary>
        public BindableCollection<CalculSoldeCreditSimulation> SimulationCalculSoldeCredit
        {
            get { return GetValue(SimulationCalculSoldeCreditProperty); } 
            set { SetValue(SimulationCalculSoldeCreditProperty, value); } 
        }

        #endregion

        #region  Properties Definition

        /// <summary>
        /// Each selector lambda names its property by a compile-checked reference, so renaming a
        /// property keeps its definition linked without any string to update.
        /// </summary>
        private static readonly IPropertyDefinition<string> DateDebutContratProperty = Property<CalculSoldeCreditModel, string>(x => x.DateDebutContrat);
        private static readonly IPropertyDefinition<double> MontantEmprunteProperty = Property<CalculSoldeCreditModel, double>(x => x.MontantEmprunte);
        private static readonly IPropertyDefinition<int> DureeProperty = Property<CalculSoldeCreditModel, int>(x => x.Duree);
        private static readonly IPropertyDefinition<double> MontantEcheanceProperty = Property<CalculSoldeCreditModel, double>(x => x.MontantEcheance);
        private static readonly IPropertyDefinition<BindableCollection<CalculSoldeCreditSimulation>> SimulationCalculSoldeCreditProperty = Property<CalculSoldeCreditModel, BindableCollection<CalculSoldeCreditSimulation>>(x => x.SimulationCalculSoldeCredit);

        #endregion
    }

    /// <summary>
    /// Has no base type, so changing Date or Montant on a row already in the collection raises no
    /// notification of its own.
    /// </summary>
    public class CalculSoldeCreditSimulation
    {
        public DateTime Date { get; set; }
        public double Montant { get; set; }
    }
}
