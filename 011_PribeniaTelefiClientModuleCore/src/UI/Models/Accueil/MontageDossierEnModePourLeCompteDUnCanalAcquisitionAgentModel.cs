/*
 * Holds the bindable values that describe one agent entry: identity and contact strings, an agency
 * code, a civility with the list it can be picked from, a selection flag, and a CGA party with its
 * code and label. Each public property passes a static property definition to GetValue or
 * SetValue, so the class has no backing fields and runs no logic of its own. No property reads or
 * writes another. The object forms (Civilite, TiersCGA) and their separate code and label strings
 * can therefore disagree unless whoever fills the model sets them together.
 */
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    /// <summary>
    /// Derives from ModelAbstractBase. Every property below hands storage to GetValue and SetValue,
    /// and the class adds nothing beyond those pass-through wrappers, not even a constructor.
    /// </summary>
    public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel:ModelAbstractBase
    {
        #region Fields

        /// <summary>
        /// Each definition ties this model type to one property through a lambda, so a
        /// compiler-driven rename keeps the two in step. The second type argument must match the
        /// property type, because the wrapper returns what GetValue yields for this definition; a
        /// mismatch stops the build. Adding a property means adding a definition here and a wrapper
        /// that passes it. Definitions are static readonly, built once when the type initializes
        /// and shared by every instance.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            AgenceCodeProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.AgenceCode);
        /// <summary>
        /// The civility is kept twice, as this code string and as the ICivilite object in the next
        /// definition; neither is computed from the other.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            CiviliteCodeProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.CiviliteCode);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<ICivilite>
            CiviliteProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, ICivilite>(x => x.Civilite);
        /// <summary>
        /// Holds the collection reference itself. Replacing the whole collection goes through
        /// SetValue, whereas adding or removing pairs edits the existing instance without passing
        /// through the setter.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<BindableCollection<Pair<string, string>>>
            CivilitesProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, BindableCollection<Pair<string, string>>>(x => x.Civilites);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            CompteProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Compte);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            EMailProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.EMail);
        /// <summary>
        /// Being a bool, this property never reads as null, unlike the string and object properties
        /// around it.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool>
            EstSelectionneProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, bool>(x => x.EstSelectionne);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            MatriculeProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Matricule);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            NomProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Nom);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            PrenomProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Prenom);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            TelephoneProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Telephone);
        /// <summary>
        /// TiersCGA, TiersCGACode and TiersCGALibelle are three independent values. Setting the
        /// Concession object fills neither the code nor the label, and setting those strings does
        /// not change the object.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<Concession>
            TiersCGAProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, Concession>(x => x.TiersCGA);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            TiersCGACodeProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.TiersCGACode);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            TiersCGALibelleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.TiersCGALibelle);
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string>
            VilleProperty = Caliburn.ModelFramework.ModelBase.Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionAgentModel, string>(x => x.Ville);

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit le code de l'agence.
        /// </summary>
        public string AgenceCode
        {
            // Returns whatever GetValue yields for AgenceCodeProperty; the getter adds no default,
            // trimming or conversion.
            get => this.GetValue(AgenceCodeProperty);

            // Passes the value to SetValue unchecked. Null, empty or repeated codes are handed on
            // as they are, and any validation or change handling happens only if SetValue does it.
            set => this.SetValue(AgenceCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la civilité.
        /// </summary>
        public ICivilite Civilite
        {
            get => this.GetValue(CiviliteProperty);

            set => this.SetValue(CiviliteProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code de la civilité.
        /// </summary>
        public string CiviliteCode
        {
            get => this.GetValue(CiviliteCodeProperty);

            set => this.SetValue(CiviliteCodeProperty, value);
        }

        /// <summary>
        /// Obtient ou définit les civilités.
        /// </summary>
        public BindableCollection<Pair<string, string>> Civilites
        {
            // A caller that keeps the returned collection and later edits it changes the list this
            // model holds.
            get => this.GetValue(CivilitesProperty);
            set => this.SetValue(CivilitesProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le compte de l'agent.
        /// </summary>
        public string Compte
        {
            get => this.GetValue(CompteProperty);

            set => this.SetValue(CompteProperty, value);
        }

        /// <summary>
        /// Obtient ou définit l'email de l'agent.
        /// </summary>
        public string EMail
        {
            get => this.GetValue(EMailProperty);

            set => this.SetValue(EMailProperty, value);
        }

        /// <summary>
        /// Selection flag for this agent entry. The setter stores the value only, and nothing in
        /// this class clears the flag on other instances, so several agent models can be selected
        /// at once unless their owner prevents it.
        /// </summary>
        public bool EstSelectionne
        {
            get => this.GetValue(EstSelectionneProperty);

            set => this.SetValue(EstSelectionneProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le matricule de l'agent.
        /// </summary>
        public string Matricule
        {
            get => this.GetValue(MatriculeProperty);

            set => this.SetValue(MatriculeProperty, value);
        }

        /// <summary>
        /// Obtient  ou définit le nom de l'agent.
        /// </summary>
        public string Nom
        {
            get => this.GetValue(NomProperty);

            set => this.SetValue(NomProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le prenom de l'agent.
        /// </summary>
        public string Prenom
        {
            get => this.GetValue(PrenomProperty);

            set => this.SetValue(PrenomProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le téphone de l'agent.
        /// </summary>
        public string Telephone
        {
            get => this.GetValue(TelephoneProperty);

            set => this.SetValue(TelephoneProperty, value);
        }

        /// <summary>
        /// Typed as Concession, the same type the Bien model uses for its Concession property, yet
        /// stored apart from TiersCGACode and TiersCGALibelle.
        /// </summary>
        public Concession TiersCGA
        {
            get => this.GetValue(TiersCGAProperty);

            set => this.SetValue(TiersCGAProperty, value);
        }

        /// <summary>
        /// Obtient ou définit le code du CGA.
        /// </summary>
        public string TiersCGACode
        {
            get => this.GetValue(TiersCGACodeProperty);

            set => this.SetValue(TiersCGACodeProperty, value);
        }

        /// <summary>
        /// Label counterpart of TiersCGACode; nothing here fills it from TiersCGA.
        /// </summary>
        public string TiersCGALibelle
        {
            get => this.GetValue(TiersCGALibelleProperty);
            set => this.SetValue(TiersCGALibelleProperty, value);
        }

        /// <summary>
        /// Obtient ou définit la ville.
        /// </summary>
        public string Ville
        {
            get => this.GetValue(VilleProperty);

            set => this.SetValue(VilleProperty, value);
        }
        #endregion
    }
}
