using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
    /// <summary>
    /// Modèle représentant un équipement (ou modèle) de bien automobile
    /// </summary>
    public class BienEquipementModel : ModelAbstractBase
    {
        /// <summary>
        /// Code de l'équipement (ou modèle)
        /// </summary>
        public long? Code
        {
            // Nullable code. Null means no equipment or model has been chosen.
            get => GetValue(CodeProperty);
            set => SetValue(CodeProperty, value);
        }

        /// <summary>
        /// Libellé de l'équipement (ou modèle)
        /// </summary>
        public string Libelle
        {
            // The label shown for the code. It is not kept in sync with Code by this class.
            get => GetValue(LibelleProperty);
            set => SetValue(LibelleProperty, value);
        }

        /// <summary>
        /// PropertyDefinition : Code
        /// </summary>
        public static readonly IPropertyDefinition<long?> CodeProperty = Property<BienEquipementModel, long?>(x => x.Code);

        /// <summary>
        /// PropertyDefinition : Libelle
        /// </summary>
        public static readonly IPropertyDefinition<string> LibelleProperty = Property<BienEquipementModel, string>(x => x.Libelle);
    }
}
