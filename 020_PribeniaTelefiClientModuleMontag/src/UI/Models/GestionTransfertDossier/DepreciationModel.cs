/*
 * Holds one row of overrun data: a position Index, optional lower and upper whole-number bounds,
 * and a value kept as text. Each property is stored through the base model's GetValue and
 * SetValue, keyed by the static definition declared beside it.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class DepreciationModel : ModelAbstractBase
    {
        public DepreciationModel() { }

        /// <summary>
        /// Each property pairs a static definition, built once from a lambda naming the property,
        /// with an accessor that passes that definition to GetValue or SetValue. A new property
        /// needs both halves with matching types.
        /// </summary>
        public static readonly IPropertyDefinition<int> IndexProperty =
            ModelBase.Property<DepreciationModel, int>(x => x.Index);
        public int Index
        {
            get { return GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        /// <summary>
        /// The bound is nullable, so it may be left unset. Nothing here checks that
        /// DepassementKmMin stays at or below DepassementKmMax.
        /// </summary>
        public static readonly IPropertyDefinition<int?> DepassementKmMinProperty =
            ModelBase.Property<DepreciationModel, int?>(x => x.DepassementKmMin);
        public int? DepassementKmMin
        {
            get { return GetValue(DepassementKmMinProperty); }
            set { SetValue(DepassementKmMinProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> DepassementKmMaxProperty =
            ModelBase.Property<DepreciationModel, int?>(x => x.DepassementKmMax);
        public int? DepassementKmMax
        {
            get { return GetValue(DepassementKmMaxProperty); }
            set { SetValue(DepassementKmMaxProperty, value); }
        }

        /// <summary>
        /// The value is kept as a string, so any parsing or formatting of the amount happens
        /// outside this model.
        /// </summary>
        public static readonly IPropertyDefinition<string> ValeurDepassementTTCProperty =
            ModelBase.Property<DepreciationModel, string>(x => x.ValeurDepassementTTC);
        public string ValeurDepassementTTC
        {
            get { return GetValue(ValeurDepassementTTCProperty); }
            set { SetValue(ValeurDepassementTTCProperty, value); }
        }
    }
}
