/*
 * Holds the inputs for comparing one purchase across three financing columns, plus the table rows
 * that present the result. The inputs cover the good and its write-off settings, a credit block
 * (MontantApport, MontantCredit, DureeCredit, TauxCredit, MontantMensualiteCredit) and an LOA
 * block (MontantDepotLOA, MontantPremierLoyer, DureeLOA, MontantLoyers, MontantOptionAchat). Every
 * scalar lives in the ModelAbstractBase store under a static definition. The table is
 * EconomieImpotItems, whose rows carry one amount each for MontantCash, MontantCredit and
 * MontantLoa. No member derives one value from another, so the code that fills the model must keep
 * the inputs and the rows consistent.
 */
using System.Linq.Expressions;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ComparatifEconomieImpot
{
    public class ComparatifEconomieImpotModel : ModelAbstractBase
    {
        #region Properties

        /// <summary>
        /// Rows are ComparatifEconomieImpotItemModel instances with one figure per financing
        /// column; the BindableCollection itself reports rows being added or removed.
        /// </summary>
        public BindableCollection<ComparatifEconomieImpotItemModel> EconomieImpotItems
        {
            get { return GetValue(EconomieImpotItemsProperty); }
            set { SetValue(EconomieImpotItemsProperty, value); }
        }

        /// <summary>
        /// Typed as the INatureBien interface, so the model accepts any implementation and depends
        /// only on that contract.
        /// </summary>
        public INatureBien NatureBien
        {
            get { return GetValue(NatureBienProperty); } 
            set { SetValue(NatureBienProperty, value); } 
        }
        
        public double MontantPrixVente
        {
            get { return GetValue(MontantPrixVenteProperty); } 
            set { SetValue(MontantPrixVenteProperty, value); } 
        }
        
        /// <summary>
        /// DureeUtilisationBien and DureeAmortissement are separate ints; nothing here forces one
        /// to match or bound the other.
        /// </summary>
        public int DureeUtilisationBien
        {
            get { return GetValue(DureeUtilisationBienProperty); } 
            set { SetValue(DureeUtilisationBienProperty, value); } 
        }
        
        public int DureeAmortissement
        {
            get { return GetValue(DureeAmortissementProperty); } 
            set { SetValue(DureeAmortissementProperty, value); } 
        }
        
        public double TauxImposition
        {
            get { return GetValue(TauxImpositionProperty); } 
            set { SetValue(TauxImpositionProperty, value); } 
        }
        
        /// <summary>
        /// Co2 is an int, so a fractional source value needs an explicit cast or rounding before it
        /// can be assigned.
        /// </summary>
        public int Co2
        {
            get { return GetValue(Co2Property); } 
            set { SetValue(Co2Property, value); } 
        }
        
        /// <summary>
        /// MontantPlafondAmortissement is stored beside MontantPrixVente without being applied to
        /// it anywhere in this class.
        /// </summary>
        public double MontantPlafondAmortissement
        {
            get { return GetValue(MontantPlafondAmortissementProperty); } 
            set { SetValue(MontantPlafondAmortissementProperty, value); } 
        }
        
        public double MontantApport
        {
            get { return GetValue(MontantApportProperty); } 
            set { SetValue(MontantApportProperty, value); } 
        }
        
        /// <summary>
        /// This MontantCredit is a single scalar input, distinct from the MontantCredit column of
        /// the same name on each item row.
        /// </summary>
        public double MontantCredit
        {
            get { return GetValue(MontantCreditProperty); } 
            set { SetValue(MontantCreditProperty, value); } 
        }
        
        public int DureeCredit
        {
            get { return GetValue(DureeCreditProperty); } 
            set { SetValue(DureeCreditProperty, value); } 
        }
        
        public double TauxCredit
        {
            get { return GetValue(TauxCreditProperty); } 
            set { SetValue(TauxCreditProperty, value); } 
        }
        
        /// <summary>
        /// MontantMensualiteCredit is stored, not calculated from MontantCredit, DureeCredit and
        /// TauxCredit, so changing any of those three leaves it unchanged until it is set again.
        /// </summary>
        public double MontantMensualiteCredit
        {
            get { return GetValue(MontantMensualiteCreditProperty); } 
            set { SetValue(MontantMensualiteCreditProperty, value); } 
        }
        
        /// <summary>
        /// In the LOA group, DureeLOA is an int and each amount is a double. None of them is
        /// nullable, so an absent value cannot be told apart from zero.
        /// </summary>
        public double MontantDepotLOA
        {
            get { return GetValue(MontantDepotLOAProperty); } 
            set { SetValue(MontantDepotLOAProperty, value); } 
        }
        
        public double MontantPremierLoyer
        {
            get { return GetValue(MontantPremierLoyerProperty); } 
            set { SetValue(MontantPremierLoyerProperty, value); } 
        }
        
        public int DureeLOA
        {
            get { return GetValue(DureeLOAProperty); } 
            set { SetValue(DureeLOAProperty, value); } 
        }
        
        public double MontantLoyers
        {
            get { return GetValue(MontantLoyersProperty); } 
            set { SetValue(MontantLoyersProperty, value); } 
        }
        
        public double MontantOptionAchat
        {
            get { return GetValue(MontantOptionAchatProperty); } 
            set { SetValue(MontantOptionAchatProperty, value); } 
        }

        #endregion

        #region Properties Definition

        /// <summary>
        /// Each definition is created once when the type initializes and is shared by all
        /// instances; its selector lambda ties it to its property by a compile-checked reference.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ComparatifEconomieImpotItemModel>> EconomieImpotItemsProperty = Property<ComparatifEconomieImpotModel, BindableCollection<ComparatifEconomieImpotItemModel>>(x => x.EconomieImpotItems);
        private static readonly IPropertyDefinition<INatureBien> NatureBienProperty = Property<ComparatifEconomieImpotModel, INatureBien>(x => x.NatureBien);
        private static readonly IPropertyDefinition<double> MontantPrixVenteProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantPrixVente);
        private static readonly IPropertyDefinition<int> DureeUtilisationBienProperty = Property<ComparatifEconomieImpotModel, int>(x => x.DureeUtilisationBien);
        private static readonly IPropertyDefinition<int> DureeAmortissementProperty = Property<ComparatifEconomieImpotModel, int>(x => x.DureeAmortissement);
        private static readonly IPropertyDefinition<double> TauxImpositionProperty = Property<ComparatifEconomieImpotModel, double>(x => x.TauxImposition);
        private static readonly IPropertyDefinition<int> Co2Property = Property<ComparatifEconomieImpotModel, int>(x => x.Co2);
        private static readonly IPropertyDefinition<double> MontantPlafondAmortissementProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantPlafondAmortissement);
        private static readonly IPropertyDefinition<double> MontantApportProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantApport);
        private static readonly IPropertyDefinition<double> MontantCreditProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantCredit);
        private static readonly IPropertyDefinition<int> DureeCreditProperty = Property<ComparatifEconomieImpotModel, int>(x => x.DureeCredit);
        private static readonly IPropertyDefinition<double> TauxCreditProperty = Property<ComparatifEconomieImpotModel, double>(x => x.TauxCredit);
        private static readonly IPropertyDefinition<double> MontantMensualiteCreditProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantMensualiteCredit);
        private static readonly IPropertyDefinition<double> MontantDepotLOAProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantDepotLOA);
        private static readonly IPropertyDefinition<double> MontantPremierLoyerProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantPremierLoyer);
        private static readonly IPropertyDefinition<int> DureeLOAProperty = Property<ComparatifEconomieImpotModel, int>(x => x.DureeLOA);
        private static readonly IPropertyDefinition<double> MontantLoyersProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantLoyers);
        private static readonly IPropertyDefinition<double> MontantOptionAchatProperty = Property<ComparatifEconomieImpotModel, double>(x => x.MontantOptionAchat);

        #endregion
    }

    /// <summary>
    /// Plain table row with no base type, so changing a row's fields after it has been added to
    /// EconomieImpotItems raises no notification of its own.
    /// </summary>
    public class ComparatifEconomieImpotItemModel
    {
        public string Description { get; set; }
        public double MontantCash { get; set; }
        public double MontantCredit { get; set; }
        public double MontantLoa { get; set; }
        /// <summary>
        /// Whoever builds the list sets this flag on each row; nothing here checks that only the
        /// final row has it.
        /// </summary>
        public bool EstDernierLigne { get; set; }
    }
}
