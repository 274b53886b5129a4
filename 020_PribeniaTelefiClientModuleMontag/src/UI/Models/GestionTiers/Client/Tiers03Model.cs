/*
 * Holds, for one tab, two parallel sets of data about related parties, one with the Caution suffix
 * and one with the CoContractant suffix. Each set has ten values: five codes, Nom, NomJF, Prenom,
 * a civility code and an active flag. One extra flag, EstDirigeant, belongs to neither set. Unlike
 * the other Tiers models shown, it derives directly from ModelAbstractBase rather than
 * TiersModelBase, so it inherits none of TiersModelBase's own members. Every property reads and
 * writes through a private static Caliburn definition built once per type, while the values sit in
 * the base class's per-instance store.
 */
using System.Linq.Expressions;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client
{
    /// <summary>
    /// Modèle de l'onglet : Informations complémentaires
    /// </summary>
    public class Tiers03Model : ModelAbstractBase
    {
        #region Identifiant des propriétés
        /// <summary>
        /// Propriétés Tiers Caution
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> RoleTiersCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.RoleTiersCodeCaution);
        /// <summary>
        /// The Caution definitions are private, so outside code reaches these values only through
        /// the properties below, not by passing the definitions to GetValue or SetValue.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> SituationFamilialeCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.SituationFamilialeCodeCaution);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> TypeRelationTiersCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.TypeRelationTiersCodeCaution);
        /// <summary>
        /// TypeTiersCodeCaution and TypeRelationTiersCodeCaution are separate string slots with no
        /// link between them in this class; keeping them consistent is left to the caller.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> TypeTiersCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.TypeTiersCodeCaution);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> LienParenteCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.LienParenteCodeCaution);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CiviliteCodeCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.CiviliteCodeCaution);
        /// <summary>
        /// NomCautionProperty and NomJFCautionProperty key distinct values. The lambda in each
        /// definition fixes which property it belongs to, so the two can never be confused by the
        /// framework, only by a getter or setter that passes the wrong field.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.NomCaution);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomJFCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.NomJFCaution);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> PrenomCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.PrenomCaution);
        /// <summary>
        /// EstActifCaution is the only bool in the Caution set; the other nine Caution definitions
        /// hold strings.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstActifCautionProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, bool>(x => x.EstActifCaution);

        /// <summary>
        /// EstDirigeant has no Caution or CoContractant suffix and no counterpart in the
        /// CoContractant set; it is written and read independently of both sets.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstDirigeantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, bool>(x => x.EstDirigeant);

        /// <summary>
        /// Propriétés Tiers CoContractant
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> RoleTiersCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.RoleTiersCodeCoContractant);
        /// <summary>
        /// The CoContractant definitions mirror the Caution ones name for name. Adding a field to
        /// one set does not add it to the other, so a new member has to be declared twice if both
        /// parties need it.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> SituationFamilialeCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.SituationFamilialeCodeCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> TypeRelationTiersCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.TypeRelationTiersCodeCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> TypeTiersCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.TypeTiersCodeCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> LienParenteCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.LienParenteCodeCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CiviliteCodeCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.CiviliteCodeCoContractant);
        /// <summary>
        /// NomCoContractantProperty, NomJFCoContractantProperty and PrenomCoContractantProperty are
        /// three separate slots; this class never builds a full name from them.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.NomCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomJFCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.NomJFCoContractant);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> PrenomCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, string>(x => x.PrenomCoContractant);
        /// <summary>
        /// EstActifCoContractant is the only bool in the CoContractant set, matching
        /// EstActifCaution in the Caution set.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstActifCoContractantProperty = Caliburn.ModelFramework.ModelBase.Property<Tiers03Model, bool>(x => x.EstActifCoContractant);

        #endregion

        #region Propriétés du modèle

        #region Propriétés Tiers Caution
        /// <summary>
        /// Propriétés Tiers Caution
        /// </summary>
        public string CiviliteCodeCaution
        {
            // Each Caution property pairs its getter and setter with the matching Caution
            // definition. Copying a block from the CoContractant region without renaming the
            // definition would make both parties read and write one shared value.
            get { return GetValue<string>(CiviliteCodeCautionProperty); }
            set { SetValue(CiviliteCodeCautionProperty, value); }
        }
        public string NomCaution
        {
            get { return GetValue<string>(NomCautionProperty); }
            set { SetValue(NomCautionProperty, value); }
        }
        public string NomJFCaution
        {
            get { return GetValue<string>(NomJFCautionProperty); }
            set { SetValue(NomJFCautionProperty, value); }
        }
        public string PrenomCaution
        {
            get { return GetValue<string>(PrenomCautionProperty); }
            set { SetValue(PrenomCautionProperty, value); }
        }
        /// <summary>
        /// The Caution active flag is stored apart from EstActifCoContractant, so one party can be
        /// active while the other is not.
        /// </summary>
        public bool EstActifCaution
        {
            get { return GetValue<bool>(EstActifCautionProperty); }
            set { SetValue(EstActifCautionProperty, value); }
        }

        /// <summary>
        /// EstDirigeant is declared among the Caution properties but uses its own slot, so setting
        /// any Caution value leaves it unchanged.
        /// </summary>
        public bool EstDirigeant
        {
            get { return GetValue<bool>(EstDirigeantProperty); }
            set { SetValue(EstDirigeantProperty, value); }
        }
        /// <summary>
        /// The five Caution code properties hold raw code strings; this class does not check them
        /// against any list of allowed codes.
        /// </summary>
        public string RoleTiersCodeCaution
        {
            get { return GetValue<string>(RoleTiersCodeCautionProperty); }
            set { SetValue(RoleTiersCodeCautionProperty, value); }
        }
        public string SituationFamilialeCodeCaution
        {
            get { return GetValue<string>(SituationFamilialeCodeCautionProperty); }
            set { SetValue(SituationFamilialeCodeCautionProperty, value); }
        }
        public string TypeRelationTiersCodeCaution
        {
            get { return GetValue<string>(TypeRelationTiersCodeCautionProperty); }
            set { SetValue(TypeRelationTiersCodeCautionProperty, value); }
        }
        public string TypeTiersCodeCaution
        {
            get { return GetValue<string>(TypeTiersCodeCautionProperty); }
            set { SetValue(TypeTiersCodeCautionProperty, value); }
        }
        /// <summary>
        /// LienParenteCodeCaution is the last member of the Caution set, and the CoContractant set
        /// below ends with the matching member.
        /// </summary>
        public string LienParenteCodeCaution
        {
            get { return GetValue<string>(LienParenteCodeCautionProperty); }
            set { SetValue(LienParenteCodeCautionProperty, value); }
        }

        #endregion

        #region Propriétés Tiers CoContractant
        /// <summary>
        /// Propriétés Tiers CoContractant
        /// </summary>
        public string CiviliteCodeCoContractant
        {
            // The CoContractant properties keep the same order as the Caution properties, so a
            // missing or mismatched member can be found by comparing the two blocks line by line.
            get { return GetValue<string>(CiviliteCodeCoContractantProperty); }
            set { SetValue(CiviliteCodeCoContractantProperty, value); }
        }
        public string NomCoContractant
        {
            get { return GetValue<string>(NomCoContractantProperty); }
            set { SetValue(NomCoContractantProperty, value); }
        }
        public string NomJFCoContractant
        {
            get { return GetValue<string>(NomJFCoContractantProperty); }
            set { SetValue(NomJFCoContractantProperty, value); }
        }
        public string PrenomCoContractant
        {
            get { return GetValue<string>(PrenomCoContractantProperty); }
            set { SetValue(PrenomCoContractantProperty, value); }
        }
        /// <summary>
        /// EstActifCoContractant reads and writes only its own definition; it is not derived from
        /// any of the CoContractant codes.
        /// </summary>
        public bool EstActifCoContractant
        {
            get { return GetValue<bool>(EstActifCoContractantProperty); }
            set { SetValue(EstActifCoContractantProperty, value); }
        }

        /// <summary>
        /// The CoContractant code properties, like the Caution ones, store strings exactly as set,
        /// with no normalisation or validation here.
        /// </summary>
        public string RoleTiersCodeCoContractant
        {
            get { return GetValue<string>(RoleTiersCodeCoContractantProperty); }
            set { SetValue(RoleTiersCodeCoContractantProperty, value); }
        }
        public string SituationFamilialeCodeCoContractant
        {
            get { return GetValue<string>(SituationFamilialeCodeCoContractantProperty); }
            set { SetValue(SituationFamilialeCodeCoContractantProperty, value); }
        }
        public string TypeRelationTiersCodeCoContractant
        {
            get { return GetValue<string>(TypeRelationTiersCodeCoContractantProperty); }
            set { SetValue(TypeRelationTiersCodeCoContractantProperty, value); }
        }
        public string TypeTiersCodeCoContractant
        {
            get { return GetValue<string>(TypeTiersCodeCoContractantProperty); }
            set { SetValue(TypeTiersCodeCoContractantProperty, value); }
        }
        /// <summary>
        /// LienParenteCodeCoContractant closes the CoContractant set, which then has one member
        /// fewer than the Caution region because EstDirigeant has no counterpart.
        /// </summary>
        public string LienParenteCodeCoContractant
        {
            get { return GetValue<string>(LienParenteCodeCoContractantProperty); }
            set { SetValue(LienParenteCodeCoContractantProperty, value); }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public Tiers03Model()
        {
        }

        #endregion
        #endregion

    }
}
