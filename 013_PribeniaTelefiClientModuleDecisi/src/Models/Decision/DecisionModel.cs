/*
 * Keeps the data of one decision as a set of typed values (codes, free-text comments, a decision
 * date, flags and two reference objects) in a model derived from ModelAbstractBase. No value has
 * its own backing field: each public property reads and writes through GetValue and SetValue
 * against a static property definition registered with Property, so the base class holds the
 * values. Three read-only properties derive display flags from the stored values and keep no state
 * of their own. No method needs another to run first; any setter can be called in any order.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Every stored property follows the same pattern: a private static definition plus a public
    /// property whose accessors pass that definition to the base class. A new field should copy
    /// that pattern so that its value lives in the same store as the others.
    /// </summary>
    public class DecisionModel : ModelAbstractBase
    {
        #region CodDecision Property
        /// <summary>
        /// The definition is static, so it is created once for the type and shared by every
        /// DecisionModel instance. The lambda names the property it belongs to, so renaming the
        /// property also changes this expression and keeps the two linked.
        /// </summary>
        private static readonly IPropertyDefinition<ITypeDecision> CodDecisionProperty = Property<DecisionModel, ITypeDecision>(x => x.CodDecision);
        /// <summary>
        /// Holds a reference-data object of type ITypeDecision rather than a code string, unlike
        /// the other Cod properties here. Callers that need its content must allow for null,
        /// because no setter here rejects it.
        /// </summary>
        public ITypeDecision CodDecision
        {
            get => GetValue(CodDecisionProperty);
            set => SetValue(CodDecisionProperty, value);
        }
		#endregion

        #region CodSecurite Property
        /// <summary>
        /// The string properties in this class take any value, including null or empty, because
        /// their setters pass the value straight to SetValue without checking it.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodSecuriteProperty = Property<DecisionModel, string>(x => x.CodSecurite);
        public string CodSecurite
        {
            get => GetValue(CodSecuriteProperty);
            set => SetValue(CodSecuriteProperty, value);
        }
		#endregion

        #region CodServiceDecideur Property
        private static readonly IPropertyDefinition<string> CodServiceDecideurProperty = Property<DecisionModel, string>(x => x.CodServiceDecideur);
        public string CodServiceDecideur
        {
            get => GetValue(CodServiceDecideurProperty);
            set => SetValue(CodServiceDecideurProperty, value);
        }
		#endregion

        #region CommentaireForcage Property
        private static readonly IPropertyDefinition<string> CommentaireForcageProperty = Property<DecisionModel, string>(x => x.CommentaireForcage);
        public string CommentaireForcage
        {
            get => GetValue(CommentaireForcageProperty);
            set => SetValue(CommentaireForcageProperty, value);
        }
		#endregion

        #region CommentaireMotif Property
        private static readonly IPropertyDefinition<string> CommentaireMotifProperty = Property<DecisionModel, string>(x => x.CommentaireMotif);
        public string CommentaireMotif
        {
            get => GetValue(CommentaireMotifProperty);
            set => SetValue(CommentaireMotifProperty, value);
        }
		#endregion	

        #region CommentaireRefus Property
        private static readonly IPropertyDefinition<string> CommentaireRefusProperty = Property<DecisionModel, string>(x => x.CommentaireRefus);
        public string CommentaireRefus
        {
            get => GetValue(CommentaireRefusProperty);
            set => SetValue(CommentaireRefusProperty, value);
        }
		#endregion

        #region CommentaireSansSuite Property
        private static readonly IPropertyDefinition<string> CommentaireSansSuiteProperty = Property<DecisionModel, string>(x => x.CommentaireSansSuite);
        public string CommentaireSansSuite
        {
            get => GetValue(CommentaireSansSuiteProperty);
            set => SetValue(CommentaireSansSuiteProperty, value);
        }
		#endregion

        #region ConditionsAcception Property
        private static readonly IPropertyDefinition<string> ConditionsAcceptionProperty = Property<DecisionModel, string>(x => x.ConditionsAcception);
        public string ConditionsAcception
        {
            get => GetValue(ConditionsAcceptionProperty);
            set => SetValue(ConditionsAcceptionProperty, value);
        }
		#endregion

        #region DateDecision Property
        /// <summary>
        /// The type is nullable, so null stands for "no decision date" and is distinct from any
        /// real date. Code that formats or compares it must handle null first.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateDecisionProperty = Property<DecisionModel, DateTime?>(x => x.DateDecision);
        public DateTime? DateDecision
        {
            get => GetValue(DateDecisionProperty);
            set => SetValue(DateDecisionProperty, value);
        }
		#endregion

        #region Decideur Property
        private static readonly IPropertyDefinition<string> DecideurProperty = Property<DecisionModel, string>(x => x.Decideur);
        public string Decideur
        {
            get => GetValue(DecideurProperty);
            set => SetValue(DecideurProperty, value);
        }
		#endregion

        #region FlgDecisionAutomatique Property
        /// <summary>
        /// This flag is stored as a string, not a bool, so no conversion happens here. Any test of
        /// its value has to compare strings.
        /// </summary>
        private static readonly IPropertyDefinition<string> FlgDecisionAutomatiqueProperty = Property<DecisionModel, string>(x => x.FlgDecisionAutomatique);
        public string FlgDecisionAutomatique
        {
            get => GetValue(FlgDecisionAutomatiqueProperty);
            set => SetValue(FlgDecisionAutomatiqueProperty, value);
        }
		#endregion

        #region FlgIntentionGarantir Property
        /// <summary>
        /// A nullable bool gives three states: null, false and true. The visibility property below
        /// relies on telling null apart from false.
        /// </summary>
        private static readonly IPropertyDefinition<bool?> FlgIntentionGarantirProperty = Property<DecisionModel, bool?>(x => x.FlgIntentionGarantir);
        public bool? FlgIntentionGarantir
        {
            get => GetValue(FlgIntentionGarantirProperty);
            set => SetValue(FlgIntentionGarantirProperty, value);
        }

        /// <summary>
        /// Visibility depends only on whether a value is present, not on what it is. For example,
        /// null gives false, while false and true both give true, so the field is shown whenever it
        /// has been answered either way. The property has no definition and no stored value; it is
        /// worked out again on each read.
        /// </summary>
        public bool IsIntentionGarantirVisible => FlgIntentionGarantir.HasValue;

        #endregion

        #region IdAffaire Property
        private static readonly IPropertyDefinition<string> IdAffaireProperty = Property<DecisionModel, string>(x => x.IdAffaire);
        public string IdAffaire
        {
            get => GetValue(IdAffaireProperty);
            set => SetValue(IdAffaireProperty, value);
        }
		#endregion

        #region IdentifiantSpot Property
        private static readonly IPropertyDefinition<string> IdentifiantSpotProperty = Property<DecisionModel, string>(x => x.IdentifiantSpot);
        public string IdentifiantSpot
        {
            get => GetValue(IdentifiantSpotProperty);
            set => SetValue(IdentifiantSpotProperty, value);
        }
		#endregion

        #region LibDecideur Property
        private static readonly IPropertyDefinition<string> LibDecideurProperty = Property<DecisionModel, string>(x => x.LibDecideur);
        public string LibDecideur
        {
            get => GetValue(LibDecideurProperty);
            set => SetValue(LibDecideurProperty, value);
        }
		#endregion

        #region Motif Property
        /// <summary>
        /// Like CodDecision, this holds a reference object (IMotif) rather than a string. The
        /// visibility check below reads its Libelle.
        /// </summary>
        private static readonly IPropertyDefinition<IMotif> MotifProperty = Property<DecisionModel, IMotif>(x => x.Motif);
        public IMotif Motif
        {
            get => GetValue(MotifProperty);
            set => SetValue(MotifProperty, value);
        }
        /// <summary>
        /// Depends on NumeroAffaireEkipCompensee, declared further down, even though it sits in the
        /// Motif region. A null or empty number ("") gives false, and any other string, including
        /// one of only spaces, gives true.
        /// </summary>
        public bool IsNumeroAffaireEkipCompenseeVisible => !string.IsNullOrEmpty(NumeroAffaireEkipCompensee);
        /// <summary>
        /// The null test comes first, and &amp;&amp; short-circuits, so Libelle is never read when
        /// Motif is null. Without that test a null Motif would throw. The result is true only when
        /// a Motif is set and its Libelle is neither null nor empty.
        /// </summary>
        public bool IsMotifVisible => Motif != null && !string.IsNullOrEmpty(Motif.Libelle);
        #endregion

        #region MotifForcage Property
        private static readonly IPropertyDefinition<string> MotifForcageProperty = Property<DecisionModel, string>(x => x.MotifForcage);
        public string MotifForcage
        {
            get => GetValue(MotifForcageProperty);
            set => SetValue(MotifForcageProperty, value);
        }
		#endregion

        #region MotifRefus Property
        private static readonly IPropertyDefinition<string> MotifRefusProperty = Property<DecisionModel, string>(x => x.MotifRefus);
        public string MotifRefus
        {
            get => GetValue(MotifRefusProperty);
            set => SetValue(MotifRefusProperty, value);
        }
		#endregion	

        #region MotifSansSuite Property
        private static readonly IPropertyDefinition<string> MotifSansSuiteProperty = Property<DecisionModel, string>(x => x.MotifSansSuite);
        public string MotifSansSuite
        {
            get => GetValue(MotifSansSuiteProperty);
            set => SetValue(MotifSansSuiteProperty, value);
        }
		#endregion	

        #region NumeroAffaireEkipCompensee Property
        /// <summary>
        /// The only input to IsNumeroAffaireEkipCompenseeVisible. Setting it to null or "" makes
        /// that property false on its next read.
        /// </summary>
        private static readonly IPropertyDefinition<string> NumeroAffaireEkipCompenseeProperty = Property<DecisionModel, string>(x => x.NumeroAffaireEkipCompensee);
        public string NumeroAffaireEkipCompensee
        {
            get => GetValue(NumeroAffaireEkipCompenseeProperty);
            set => SetValue(NumeroAffaireEkipCompenseeProperty, value);
        }
        #endregion	

        #region TypePouvoirUtilise Property
        private static readonly IPropertyDefinition<string> TypePouvoirUtiliseProperty = Property<DecisionModel, string>(x => x.TypePouvoirUtilise);
        public string TypePouvoirUtilise
        {
            get => GetValue(TypePouvoirUtiliseProperty);
            set => SetValue(TypePouvoirUtiliseProperty, value);
        }
        #endregion

        #region IsAcceptationPossible Property
        /// <summary>
        /// A plain, non-nullable bool, so there is no "unknown" state here, unlike
        /// FlgIntentionGarantir. Its value is stored as set; this class does not derive it from the
        /// other fields.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsAcceptationPossibleProperty = Property<DecisionModel, bool>(x => x.IsAcceptationPossible);
        public bool IsAcceptationPossible
        {
            get => GetValue(IsAcceptationPossibleProperty);
            set => SetValue(IsAcceptationPossibleProperty, value);
        }
		#endregion

        #region IsDossierDemat Property
        /// <summary>
        /// Also a non-nullable bool, set from outside and stored as given. No other member of this
        /// class reads it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsDossierDematProperty = Property<DecisionModel, bool>(x => x.IsDossierDemat);
        public bool IsDossierDemat
        {
            get => GetValue(IsDossierDematProperty);
            set => SetValue(IsDossierDematProperty, value);
        }
	    #endregion

        #region IsDossierSignatureElectronique Property
        /// <summary>
        /// Stored the same way as IsDossierDemat and independent of it. The class does not tie the
        /// two flags together, so any valid combination of the pair is up to the caller.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsDossierSignatureElectroniqueProperty = Property<DecisionModel, bool>(x => x.IsDossierSignatureElectronique);
        public bool IsDossierSignatureElectronique
        {
            get => GetValue(IsDossierSignatureElectroniqueProperty);
            set => SetValue(IsDossierSignatureElectroniqueProperty, value);
        }
        #endregion
    }
}
