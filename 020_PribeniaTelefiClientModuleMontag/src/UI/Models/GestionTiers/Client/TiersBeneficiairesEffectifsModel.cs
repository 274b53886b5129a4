/*
 * Groups the bénéficiaires effectifs data of one party: a nullable TypeBeneficiairesEffectifs
 * value, a BindableCollection of TiersBeneficiaireEffectifPersonnePhysiqueModel entries, and three
 * strings about another company. All five properties read and write through private static
 * Caliburn definitions, so values live in the base class's per-instance store. The constructor
 * creates nothing, so the collection holds only what a caller assigns.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client
{
    /// <summary>
    /// Modèle des bénéficiaires effectifs
    /// </summary>
    public class TiersBeneficiairesEffectifsModel : ModelAbstractBase
    {
        #region Identifiant des propriétés

        /// <summary>
        /// Type
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<TypeBeneficiairesEffectifs?> TypeProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiairesEffectifsModel, TypeBeneficiairesEffectifs?>(x => x.Type);

        /// <summary>
        /// Liste des bénéficiaires effectifs personnes physiques
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<BindableCollection<TiersBeneficiaireEffectifPersonnePhysiqueModel>> BeneficiairesEffectifsPersonnesPhysiquesProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiairesEffectifsModel, BindableCollection<TiersBeneficiaireEffectifPersonnePhysiqueModel>>(x => x.BeneficiairesEffectifsPersonnesPhysiques);

        /// <summary>
        /// Autre société - Raison sociale
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> AutreSocieteRaisonSocialeProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiairesEffectifsModel, string>(x => x.AutreSocieteRaisonSociale);

        /// <summary>
        /// Autre société - SIREN
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> AutreSocieteSirenProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiairesEffectifsModel, string>(x => x.AutreSocieteSiren);

        /// <summary>
        /// Autre société - Complément SIRET
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> AutreSocieteComplementSiretProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiairesEffectifsModel, string>(x => x.AutreSocieteComplementSiret);

        #endregion

        #region Propriétés du modèle

        /// <summary>
        /// Type des bénéficiaires effectifs
        /// </summary>
        public TypeBeneficiairesEffectifs? Type
        {
            // Type is nullable, so null can be written and read back; readers must handle it
            // alongside the enum values.
            get { return GetValue<TypeBeneficiairesEffectifs?>(TypeProperty); }
            set
            {
                // The setter only stores the value. It does not clear the collection or the
                // AutreSociete fields when the type changes, so those keep their contents across
                // type switches.
                SetValue(TypeProperty, value);
            }
        }

        /// <summary>
        /// bénéficiaires effectifs personnes physiques
        /// </summary>
        public BindableCollection<TiersBeneficiaireEffectifPersonnePhysiqueModel> BeneficiairesEffectifsPersonnesPhysiques
        {
            // The getter returns the stored collection reference itself. Callers that add or
            // remove entries change that shared collection without going through SetValue.
            get { return GetValue<BindableCollection<TiersBeneficiaireEffectifPersonnePhysiqueModel>>(BeneficiairesEffectifsPersonnesPhysiquesProperty); }
            set
            {
                // Assigning replaces the whole collection reference; code still holding the
                // previous collection keeps the old instance and does not see later assignments.
                SetValue(BeneficiairesEffectifsPersonnesPhysiquesProperty, value);
            }
        }

        /// <summary>
        /// Autre société - Raison sociale
        /// </summary>
        public string AutreSocieteRaisonSociale
        {
            // AutreSocieteRaisonSociale is stored as given, with no trimming or length check in
            // this class.
            get { return GetValue<string>(AutreSocieteRaisonSocialeProperty); }
            set { SetValue(AutreSocieteRaisonSocialeProperty, value); }
        }

        /// <summary>
        /// Autre société - SIREN
        /// </summary>
        public string AutreSocieteSiren
        {
            // AutreSocieteSiren is a plain string, so leading zeros are kept and no digit or
            // length check happens here.
            get { return GetValue<string>(AutreSocieteSirenProperty); }
            set { SetValue(AutreSocieteSirenProperty, value); }
        }

        /// <summary>
        /// Autre société - Complément SIRET
        /// </summary>
        public string AutreSocieteComplementSiret
        {
            // AutreSocieteComplementSiret is stored separately from AutreSocieteSiren; this class
            // never joins the two into one value.
            get { return GetValue<string>(AutreSocieteComplementSiretProperty); }
            set { SetValue(AutreSocieteComplementSiretProperty, value); }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersBeneficiairesEffectifsModel()
        {
        }

        #endregion
    }
}
