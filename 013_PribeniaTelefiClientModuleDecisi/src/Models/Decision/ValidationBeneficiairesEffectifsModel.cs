/*
 * Bindable model combining a nullable TypeBeneficiairesEffectifs value, three AutreSociete
 * strings, a DejaValides flag, an int CodeTiersEntreprise and a settable collection of
 * BeneficiaireEffectifPersonnePhysiqueValidationModel items. The scalar values go through static
 * property definitions and GetValue/SetValue. The collection is a plain auto-property, so
 * replacing it does not go through the base class.
 */
using System;
using System.Collections.ObjectModel;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class ValidationBeneficiairesEffectifsModel : ModelAbstractBase
    {
        /// <summary>
        /// Type is a nullable enum, so null is a state separate from every member of the enum, and
        /// code that switches on it must cover null.
        /// </summary>
        private static readonly IPropertyDefinition<TypeBeneficiairesEffectifs?> TypeProperty = Property<ValidationBeneficiairesEffectifsModel, TypeBeneficiairesEffectifs?>(x => x.Type);

        public TypeBeneficiairesEffectifs? Type
        {
            get { return GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        private static readonly IPropertyDefinition<string> AutreSocieteRaisonSocialeProperty = Property<ValidationBeneficiairesEffectifsModel, string>(x => x.AutreSocieteRaisonSociale);

        public string AutreSocieteRaisonSociale
        {
            get { return GetValue(AutreSocieteRaisonSocialeProperty); }
            set { SetValue(AutreSocieteRaisonSocialeProperty, value); }
        }

        /// <summary>
        /// AutreSocieteSiren and AutreSocieteComplementSiret are kept as strings, so leading zeros
        /// survive; no length or digit check is made here.
        /// </summary>
        private static readonly IPropertyDefinition<string> AutreSocieteSirenProperty = Property<ValidationBeneficiairesEffectifsModel, string>(x => x.AutreSocieteSiren);

        public string AutreSocieteSiren
        {
            get { return GetValue(AutreSocieteSirenProperty); }
            set { SetValue(AutreSocieteSirenProperty, value); }
        }

        private static readonly IPropertyDefinition<string> AutreSocieteComplementSiretProperty = Property<ValidationBeneficiairesEffectifsModel, string>(x => x.AutreSocieteComplementSiret);

        public string AutreSocieteComplementSiret
        {
            get { return GetValue(AutreSocieteComplementSiretProperty); }
            set { SetValue(AutreSocieteComplementSiretProperty, value); }
        }

        /// <summary>
        /// DejaValides is stored on its own and is not recomputed from
        /// BeneficiairesEffectifsAValider, so adding items leaves it unchanged.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DejaValidesProperty = Property<ValidationBeneficiairesEffectifsModel, bool>(x => x.DejaValides);

        public bool DejaValides
        {
            get { return GetValue(DejaValidesProperty); }
            set { SetValue(DejaValidesProperty, value); }
        }

        public ObservableCollection<BeneficiaireEffectifPersonnePhysiqueValidationModel> BeneficiairesEffectifsAValider { get; set; }

        private static readonly IPropertyDefinition<int> codeTiersEntrepriseProperty = Property<ValidationBeneficiairesEffectifsModel, int>(x => x.CodeTiersEntreprise);

        public int CodeTiersEntreprise
        {
            get { return GetValue(codeTiersEntrepriseProperty); }
            set { SetValue(codeTiersEntrepriseProperty, value); }
        }
    }
}
