/*
 * Bindable model holding an optional Occurence count, an optional MontantAvecPrestationTTC amount
 * and a Periodicite string, each stored through a static property definition.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class PalierModel : ModelAbstractBase
    {
        /// <summary>
        /// Occurence and MontantAvecPrestationTTC are nullable, so null stays distinct from 0. A
        /// product such as 12 × 45.5 = 546 needs both HasValue, because C# lifted arithmetic yields
        /// null, not 0, when either operand is null.
        /// </summary>
        private static readonly IPropertyDefinition<int?> OccurenceProperty = Property<PalierModel, int?>(x => x.Occurence);

        public int? Occurence
        {
            get { return GetValue(OccurenceProperty); }
            set { SetValue(OccurenceProperty, value); }
        }

        private static readonly IPropertyDefinition<double?> MontantAvecPrestationTTCProperty = Property<PalierModel, double?>(x => x.MontantAvecPrestationTTC);

        public double? MontantAvecPrestationTTC
        {
            get { return GetValue(MontantAvecPrestationTTCProperty); }
            set { SetValue(MontantAvecPrestationTTCProperty, value); }
        }

        private static readonly IPropertyDefinition<string> PeriodiciteProperty = Property<PalierModel, string>(x => x.Periodicite);

        public string Periodicite
        {
            get { return GetValue(PeriodiciteProperty); }
            set { SetValue(PeriodiciteProperty, value); }
        }
    }
}
