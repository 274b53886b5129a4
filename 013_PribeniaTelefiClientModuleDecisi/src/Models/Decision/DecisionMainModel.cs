/*
 * Gathers the values shown for one decision: recommendation and risk texts, amounts, flags, lists
 * of decisions and tariffs, and several collections. Most properties go through a static
 * IPropertyDefinition and the base class's GetValue and SetValue. Explications, Tiers,
 * TiersAnteriorite and ResultatsControleDonnees are plain auto-properties outside that store.
 * HasLibelleDemandeGarantie is derived on each read from LibelleDemandeGarantie rather than
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class DecisionMainModel : ModelAbstractBase
    {
        /// <summary>
        /// All definitions are grouped at the top, each built from a lambda naming its property.
        /// The lambda, not the field name, decides which property a definition belongs to.
        /// </summary>
        private static readonly IPropertyDefinition<string> PreconisationProperty = ModelBase.Property<DecisionMainModel, string>(x => x.Preconisation);
        private static readonly IPropertyDefinition<string> ProfilRisqueProperty = ModelBase.Property<DecisionMainModel, string>(x => x.ProfilRisque);
        private static readonly IPropertyDefinition<string> NiveauScoreProperty = ModelBase.Property<DecisionMainModel, string>(x => x.NiveauScore);
        private static readonly IPropertyDefinition<DateTime> DateHeurePreconisationProperty = ModelBase.Property<DecisionMainModel, DateTime>(x => x.DateHeurePreconisation);
        private static readonly IPropertyDefinition<string> L6PrevisProperty = ModelBase.Property<DecisionMainModel, string>(x => x.L6Previs);
        private static readonly IPropertyDefinition<bool> IsCredProperty = ModelBase.Property<DecisionMainModel, bool>(x => x.IsCred);
        private static readonly IPropertyDefinition<string> MontantProperty = ModelBase.Property<DecisionMainModel, string>(x => x.Montant);
        private static readonly IPropertyDefinition<string> TauxEndettementProperty = ModelBase.Property<DecisionMainModel, string>(x => x.TauxEndettement);
        private static readonly IPropertyDefinition<bool?> IsAllegementJustificatifsProperty = ModelBase.Property<DecisionMainModel, bool?>(x => x.IsAllegementJustificatifs);
        private static readonly IPropertyDefinition<string> LibelleDemandeGarantieProperty = ModelBase.Property<DecisionMainModel, string>(x => x.LibelleDemandeGarantie);
        private static readonly IPropertyDefinition<string> LibelleTypeGarantieProperty = ModelBase.Property<DecisionMainModel, string>(x => x.LibelleTypeGarantie);
        private static readonly IPropertyDefinition<List<DecisionModel>> ListDecisionProperty = ModelBase.Property<DecisionMainModel, List<DecisionModel>>(x => x.ListDecision);
        /// <summary>
        /// The field is named LisTarifsDeLaJourneeProperty, but its lambda targets
        /// ListTarifsDeLaJournee, and that property's accessors use this field.
        /// </summary>
        private static readonly IPropertyDefinition<List<TarifListTiersModel>> LisTarifsDeLaJourneeProperty = ModelBase.Property<DecisionMainModel, List<TarifListTiersModel>>(x => x.ListTarifsDeLaJournee);
        private static readonly IPropertyDefinition<string> CodeProvenanceProperty = ModelBase.Property<DecisionMainModel, string>(x => x.CodeProvenance);
        /// <summary>
        /// ValeurSaisie and ValeurPreco are non-nullable doubles, while TauxVRSaisiePreco is
        /// double? and can hold null when no figure applies.
        /// </summary>
        private static readonly IPropertyDefinition<double> ValeurSaisieProperty = ModelBase.Property<DecisionMainModel, double>(x => x.ValeurSaisie);
        private static readonly IPropertyDefinition<double> ValeurPrecoProperty = ModelBase.Property<DecisionMainModel, double>(x => x.ValeurPreco);
        private static readonly IPropertyDefinition<double?> TauxVRSaisiePrecoProperty = ModelBase.Property<DecisionMainModel, double?>(x => x.TauxVRSaisiePreco);


        /// <summary>
        /// TauxEndettement is kept as a string, so the model does no numeric parsing or range
        /// check. Whatever text is assigned is returned unchanged.
        /// </summary>
        public string TauxEndettement
        {
            get { return GetValue<string>(TauxEndettementProperty); }
            set { SetValue(TauxEndettementProperty, value); }
        }

        public string Preconisation
        {
            get { return GetValue<string>(PreconisationProperty); }
            set { SetValue(PreconisationProperty, value); }
        }

        public string ProfilRisque
        {
            get { return GetValue<string>(ProfilRisqueProperty); }
            set { SetValue(ProfilRisqueProperty, value); }
        }

        public string NiveauScore
        {
            get { return GetValue<string>(NiveauScoreProperty); }
            set { SetValue(NiveauScoreProperty, value); }
        }

        public DateTime DateHeurePreconisation
        {
            get { return GetValue<DateTime>(DateHeurePreconisationProperty); }
            set { SetValue(DateHeurePreconisationProperty, value); }
        }

        public string L6Previs
        {
            get { return GetValue<string>(L6PrevisProperty); }
            set { SetValue(L6PrevisProperty, value); }
        }

        public double ValeurSaisie
        {
            get { return GetValue<double>(ValeurSaisieProperty); }
            set { SetValue(ValeurSaisieProperty, value); }
        }

        public double ValeurPreco
        {
            get { return GetValue<double>(ValeurPrecoProperty); }
            set { SetValue(ValeurPrecoProperty, value); }
        }

        public double? TauxVRSaisiePreco
        {
            get { return GetValue<double?>(TauxVRSaisiePrecoProperty); }
            set { SetValue(TauxVRSaisiePrecoProperty, value); }
        }

        /// <summary>
        /// Computed on each read with no backing definition. For example, it is false when
        /// LibelleDemandeGarantie is null or "" and true when it is "x". Because it is not stored,
        /// setting LibelleDemandeGarantie is the only way to change it.
        /// </summary>
        public bool HasLibelleDemandeGarantie
        {
            get { return !string.IsNullOrEmpty(LibelleDemandeGarantie); }
        }

        public string LibelleDemandeGarantie
        {
            get { return GetValue<string>(LibelleDemandeGarantieProperty); }
            set { SetValue(LibelleDemandeGarantieProperty, value); }
        }

        public string LibelleTypeGarantie
        {
            get { return GetValue<string>(LibelleTypeGarantieProperty); }
            set { SetValue(LibelleTypeGarantieProperty, value); }
        }

        /// <summary>
        /// The list is stored by reference. Adding to or removing from it does not go through
        /// SetValue; only assigning a new list does.
        /// </summary>
        public List<DecisionModel> ListDecision
        {
            get { return GetValue<List<DecisionModel>>(ListDecisionProperty); }
            set { SetValue(ListDecisionProperty, value); }
        }

        public List<TarifListTiersModel> ListTarifsDeLaJournee
        {
            get { return GetValue<List<TarifListTiersModel>>(LisTarifsDeLaJourneeProperty); }
            set { SetValue(LisTarifsDeLaJourneeProperty, value); }
        }

        public bool IsCred
        {
            get { return GetValue<bool>(IsCredProperty); }
            set { SetValue(IsCredProperty, value); }
        }

        /// <summary>
        /// Montant is text rather than a number, so formatting and parsing are left to whoever sets
        /// or reads it.
        /// </summary>
        public string Montant
        {
            get { return GetValue<string>(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }

        /// <summary>
        /// bool? gives three states: true, false, and null when the flag has not been set.
        /// </summary>
        public bool? IsAllegementJustificatifs
        {
            get { return GetValue<bool?>(IsAllegementJustificatifsProperty); }
            set { SetValue(IsAllegementJustificatifsProperty, value); }
        }

        /// <summary>
        /// Auto-property outside the property store: an array of strings assigned and replaced as a
        /// whole.
        /// </summary>
        public string[] Explications { get; set; }

        /// <summary>
        /// Tiers and TiersAnteriorite are separate collections. Filling one does not affect the
        /// other.
        /// </summary>
        public ObservableCollection<TiersModel> Tiers { get; set; }

        public ObservableCollection<TiersModel> TiersAnteriorite { get; set; }

        public string CodeProvenance
        {
            get { return GetValue<string>(CodeProvenanceProperty); }
            set { SetValue(CodeProvenanceProperty, value); }
        }

        public ObservableCollection<string> ResultatsControleDonnees { get; set; }

        /// <summary>
        /// No collection or list is created here. Explications, Tiers, TiersAnteriorite,
        /// ResultatsControleDonnees, ListDecision and ListTarifsDeLaJournee must be assigned before
        /// callers enumerate them.
        /// </summary>
        public DecisionMainModel()
        {
        }
    }

}
