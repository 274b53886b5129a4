/*
 * Holds five optional values for an FCC cotation: three dates and two numbers. Each is stored
 * through a private static property definition and the base GetValue/SetValue. Every value is
 * nullable, so a missing item stays null instead of taking a default date or zero.
 */
using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class CotationFCCModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<DateTime?> DateDernierRetraitCarteProperty =
            Property<CotationFCCModel, DateTime?>(x => x.DateDernierRetraitCarte);
        /// <summary>
        /// The end dates are independent values; nothing here checks their order against each other
        /// or against DateDernierRetraitCarte.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateFinInterditBancaireProperty =
          Property<CotationFCCModel, DateTime?>(x => x.DateFinInterditBancaire);
        private static readonly IPropertyDefinition<DateTime?> DateFinInterditJudiciaireProperty =
          Property<CotationFCCModel, DateTime?>(x => x.DateFinInterditJudiciaire);
        private static readonly IPropertyDefinition<double?> MontantFichageProperty =
          Property<CotationFCCModel, double?>(x => x.MontantFichage);
        /// <summary>
        /// The count is typed double? rather than int, so a fractional value is stored as given,
        /// and null means no value was supplied.
        /// </summary>
        private static readonly IPropertyDefinition<double?> NbRefusChequeProperty =
          Property<CotationFCCModel, double?>(x => x.NbRefusCheque);

        public DateTime? DateDernierRetraitCarte
        {
            get { return GetValue(DateDernierRetraitCarteProperty); }
            set { SetValue(DateDernierRetraitCarteProperty, value); }
        }
        public DateTime? DateFinInterditBancaire
        {
            get { return GetValue(DateFinInterditBancaireProperty); }
            set { SetValue(DateFinInterditBancaireProperty, value); }
        }
        public DateTime? DateFinInterditJudiciaire
        {
            get { return GetValue(DateFinInterditJudiciaireProperty); }
            set { SetValue(DateFinInterditJudiciaireProperty, value); }
        }
        public double? MontantFichage
        {
            get { return GetValue(MontantFichageProperty); }
            set { SetValue(MontantFichageProperty, value); }
        }
        public double? NbRefusCheque
        {
            get { return GetValue(NbRefusChequeProperty); }
            set { SetValue(NbRefusChequeProperty, value); }
        }
    }

}
