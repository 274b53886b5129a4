/*
 * Holds the values of one record: text codes, nullable dates and nullable amounts. Each public
 * property has a matching static IPropertyDefinition, and the getter and setter pass that
 * definition to the base class's GetValue and SetValue. So the values live in the model
 * framework's per-instance store, not in fields of this class. Because no property reads another,
 * they can be assigned in any order.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class CotationORTModel : ModelAbstractBase
    {
        /// <summary>
        /// The definition is static, so all instances share one descriptor. The lambda names the
        /// property by expression rather than by string, which keeps the key in step if CodeApe is
        /// renamed.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeApeProperty = ModelBase.Property<CotationORTModel, string>(x => x.CodeApe);
        public string CodeApe
        {
            get { return GetValue<string>(CodeApeProperty); }
            set { SetValue(CodeApeProperty, value); }
        }

        /// <summary>
        /// CodePrivilegeSS and CodePrivilegeTP are separate entries with their own definitions.
        /// Setting one never touches the other.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodePrivilegeSSProperty = ModelBase.Property<CotationORTModel, string>(x => x.CodePrivilegeSS);
        public string CodePrivilegeSS
        {
            get { return GetValue<string>(CodePrivilegeSSProperty); }
            set { SetValue(CodePrivilegeSSProperty, value); }
        }

        private static readonly IPropertyDefinition<string> CodePrivilegeTPProperty = ModelBase.Property<CotationORTModel, string>(x => x.CodePrivilegeTP);
        public string CodePrivilegeTP
        {
            get { return GetValue<string>(CodePrivilegeTPProperty); }
            set { SetValue(CodePrivilegeTPProperty, value); }
        }

        /// <summary>
        /// The dates are DateTime? so that an absent date can be held as null instead of a sentinel
        /// value such as DateTime.MinValue. Readers must check HasValue before using .Value.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateClotureBilanProperty = ModelBase.Property<CotationORTModel, DateTime?>(x => x.DateClotureBilan);
        public DateTime? DateClotureBilan
        {
            get { return GetValue<DateTime?>(DateClotureBilanProperty); }
            set { SetValue(DateClotureBilanProperty, value); }
        }

        private static readonly IPropertyDefinition<DateTime?> DateNaissanceDirigeantProperty = ModelBase.Property<CotationORTModel, DateTime?>(x => x.DateNaissanceDirigeant);
        public DateTime? DateNaissanceDirigeant
        {
            get { return GetValue<DateTime?>(DateNaissanceDirigeantProperty); }
            set { SetValue(DateNaissanceDirigeantProperty, value); }
        }

        /// <summary>
        /// Amounts are double? so that null, meaning no figure supplied, stays distinct from a real
        /// 0. For example, Resultat = 0 and Resultat = null read back differently.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantChiffreAffaireProperty = ModelBase.Property<CotationORTModel, double?>(x => x.MontantChiffreAffaire);
        public double? MontantChiffreAffaire
        {
            get { return GetValue<double?>(MontantChiffreAffaireProperty); }
            set { SetValue(MontantChiffreAffaireProperty, value); }
        }

        private static readonly IPropertyDefinition<string> NomDirigeantProperty = ModelBase.Property<CotationORTModel, string>(x => x.NomDirigeant);
        public string NomDirigeant
        {
            get { return GetValue<string>(NomDirigeantProperty); }
            set { SetValue(NomDirigeantProperty, value); }
        }

        private static readonly IPropertyDefinition<string> PrenomDirigeantProperty = ModelBase.Property<CotationORTModel, string>(x => x.PrenomDirigeant);
        public string PrenomDirigeant
        {
            get { return GetValue<string>(PrenomDirigeantProperty); }
            set { SetValue(PrenomDirigeantProperty, value); }
        }

        private static readonly IPropertyDefinition<double?> ResultatProperty = ModelBase.Property<CotationORTModel, double?>(x => x.Resultat);
        public double? Resultat
        {
            get { return GetValue<double?>(ResultatProperty); }
            set { SetValue(ResultatProperty, value); }
        }
        /// <summary>
        /// Capital follows the same definition-plus-accessor pattern as every other property here.
        /// A new property should copy this pair: a static definition built with the matching type
        /// argument, then GetValue and SetValue with that same definition.
        /// </summary>
        private static readonly IPropertyDefinition<double?> CapitalProperty = ModelBase.Property<CotationORTModel, double?>(x => x.Capital);
        public double? Capital
        {
            get { return GetValue<double?>(CapitalProperty); }
            set { SetValue(CapitalProperty, value); }
        }

        private static readonly IPropertyDefinition<DateTime?> DateCreationProperty = ModelBase.Property<CotationORTModel, DateTime?>(x => x.DateCreation);
        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }

        /// <summary>
        /// Nothing is assigned here, so every property stays unset in the store until a caller
        /// writes it.
        /// </summary>
        public CotationORTModel()
        {
        }
    }
}
