using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
    /// <summary>
    /// Modèle représentant une option de bien automobile
    /// </summary>
    public class BienOptionModel : ModelAbstractBase
    {
        /// <summary>
        /// Code de l'option
        /// </summary>
        public long? Code
        {
            // Nullable code that identifies the option. OptionSelectionnableCouranteCode uses the
            // same long type.
            get => GetValue(CodeProperty);
            set => SetValue(CodeProperty, value);
        }

        /// <summary>
        /// Libellé de l'option
        /// </summary>
        public string Libelle
        {
            // The display label. It is independent of Code.
            get => GetValue(LibelleProperty);
            set => SetValue(LibelleProperty, value);
        }

        /// <summary>
        /// Montant HT de l'option
        /// </summary>
        public double? MontantHT
        {
            // HT and TTC are stored separately. Setting MontantHT does not compute MontantTTC.
            get => GetValue(MontantHTProperty);
            set => SetValue(MontantHTProperty, value);
        }

        /// <summary>
        /// Montant TTC de l'option
        /// </summary>
        public double? MontantTTC
        {
            // Has to be written explicitly. No tax rate is applied here, and null means the amount
            // is unknown.
            get => GetValue(MontantTTCProperty);
            set => SetValue(MontantTTCProperty, value);
        }

        /// <summary>
        /// PropertyDefinition : Code
        /// </summary>
        public static readonly IPropertyDefinition<long?> CodeProperty = Property<BienOptionModel, long?>(x => x.Code);

        /// <summary>
        /// PropertyDefinition : Libelle
        /// </summary>
        public static readonly IPropertyDefinition<string> LibelleProperty = Property<BienOptionModel, string>(x => x.Libelle);

        /// <summary>
        /// PropertyDefinition : MontantHT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantHTProperty = Property<BienOptionModel, double?>(x => x.MontantHT);

        /// <summary>
        /// PropertyDefinition : MontantTTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantTTCProperty = Property<BienOptionModel, double?>(x => x.MontantTTC);
    }
}
