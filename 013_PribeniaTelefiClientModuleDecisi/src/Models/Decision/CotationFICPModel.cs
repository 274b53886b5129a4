/*
 * Holds three optional values for a FICP cotation, a date and two counts, each stored through a
 * private static property definition and the base GetValue/SetValue.
 */
using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class CotationFICPModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<DateTime?> DateRadiationMesureProperty = Property<CotationFICPModel, DateTime?>(x => x.DateRadiationMesure);
        /// <summary>
        /// Nullable doubles, so null means not provided and fractional counts are not rejected
        /// here.
        /// </summary>
        private static readonly IPropertyDefinition<double?> NbEtablissementsProperty = Property<CotationFICPModel, double?>(x => x.NbEtablissements);
        private static readonly IPropertyDefinition<double?> NbIncidentsProperty = Property<CotationFICPModel, double?>(x => x.NbIncidents);

        public DateTime? DateRadiationMesure
        {
            get { return GetValue(DateRadiationMesureProperty); }
            set { SetValue(DateRadiationMesureProperty, value); }
        }
        public double? NbEtablissements
        {
            get { return GetValue(NbEtablissementsProperty); }
            set { SetValue(NbEtablissementsProperty, value); }
        }
        public double? NbIncidents
        {
            get { return GetValue(NbIncidentsProperty); }
            set { SetValue(NbIncidentsProperty, value); }
        }
    }

}
