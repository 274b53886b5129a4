/*
 * Defines the step models of a multi-step transfer flow: an abstract base holding what every step
 * shares, and two concrete steps fixed to the codes ETAPE_0 and ETAPE_1. Each concrete step has a
 * parameterless constructor that passes its code to the base, which rejects a null or empty code.
 * The base holds state flags, counts of possible actions and sub-steps, the next step's code, and
 * button states for going back or moving on. Each concrete step adds its own flags, identifiers
 * and buttons. Every value goes through GetValue and SetValue with a static definition, so each
 * property is declared as a definition plus an accessor.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    /// <summary>
    /// Modèle pour la gestion des parcours de transfert de dossier par chemin de fer
    /// </summary>
    public abstract class TransfertDossier02EtapeModelBase : ModelAbstractBase
    {
        /// <summary>
        /// Only subclasses can call this constructor, so no step starts with a null or empty Code.
        /// The empty string also raises ArgumentNullException, not ArgumentException.
        /// </summary>
        protected TransfertDossier02EtapeModelBase(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentNullException(nameof(code));
            }

            // Code is set through the property, so it is stored by SetValue like every other value
            // rather than in a field.
            this.Code = code;
        }

        /// <summary>
        /// These definitions are registered against the base type, so both concrete steps inherit
        /// the same entries instead of declaring their own.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodeProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, string>(m => m.Code);

        /// <summary>
        /// The setter is public, so later assignments do not go through the constructor's
        /// null-or-empty check.
        /// </summary>
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        /// <summary>
        /// EstVisible, EstActive and EstPassee are independent booleans. Nothing here keeps them
        /// consistent, so a step could be marked both active and passed at once.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstVisibleProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, bool>(m => m.EstVisible);

        public bool EstVisible
        {
            get { return GetValue(EstVisibleProperty); }
            set { SetValue(EstVisibleProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> EstActiveProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, bool>(m => m.EstActive);

        public bool EstActive
        {
            get { return GetValue(EstActiveProperty); }
            set { SetValue(EstActiveProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> EstPasseeProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, bool>(m => m.EstPassee);

        public bool EstPassee
        {
            get { return GetValue(EstPasseeProperty); }
            set { SetValue(EstPasseeProperty, value); }
        }

        /// <summary>
        /// This flag is separate from ActionEtapeSpecifiqueNombrePossibles below and is not derived
        /// from it.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AActionEtapeNonSpecifiqueProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, bool>(m => m.AActionEtapeNonSpecifique);

        public bool AActionEtapeNonSpecifique
        {
            get { return GetValue(AActionEtapeNonSpecifiqueProperty); }
            set { SetValue(AActionEtapeNonSpecifiqueProperty, value); }
        }

        /// <summary>
        /// This is a plain int with no range check. A negative or zero count is stored as given.
        /// </summary>
        public static readonly IPropertyDefinition<int> ActionEtapeSpecifiqueNombrePossiblesProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, int>(m => m.ActionEtapeSpecifiqueNombrePossibles);

        public int ActionEtapeSpecifiqueNombrePossibles
        {
            get { return GetValue(ActionEtapeSpecifiqueNombrePossiblesProperty); }
            set { SetValue(ActionEtapeSpecifiqueNombrePossiblesProperty, value); }
        }

        public static readonly IPropertyDefinition<int> NombreSousEtapesPossiblesProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, int>(m => m.NombreSousEtapesPossibles);

        public int NombreSousEtapesPossibles
        {
            get { return GetValue(NombreSousEtapesPossiblesProperty); }
            set { SetValue(NombreSousEtapesPossiblesProperty, value); }
        }   

        /// <summary>
        /// Each button's state is a whole EtatBoutonModel object. The setter replaces the reference
        /// rather than editing the existing object, so any holder of the old instance keeps the old
        /// state.
        /// </summary>
        public static readonly IPropertyDefinition<EtatBoutonModel> RetourAccueilBoutonProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, EtatBoutonModel>(m => m.RetourAccueilBouton);

        public EtatBoutonModel RetourAccueilBouton
        {
            get { return GetValue(RetourAccueilBoutonProperty); }
            set { SetValue(RetourAccueilBoutonProperty, value); }
        }

        public static readonly IPropertyDefinition<EtatBoutonModel> RetourPortefeuilleBoutonProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, EtatBoutonModel>(m => m.RetourPortefeuilleBouton);

        public EtatBoutonModel RetourPortefeuilleBouton
        {
            get { return GetValue(RetourPortefeuilleBoutonProperty); }
            set { SetValue(RetourPortefeuilleBoutonProperty, value); }
        }

        /// <summary>
        /// The next step is named only by its code string, such as ETAPE_1. Nothing here checks
        /// that the code matches an existing step model.
        /// </summary>
        public static readonly IPropertyDefinition<string> EtapeSuivanteCodeProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, string>(m => m.EtapeSuivanteCode);

        public string EtapeSuivanteCode
        {
            get { return GetValue(EtapeSuivanteCodeProperty); }
            set { SetValue(EtapeSuivanteCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<EtatBoutonModel> EtapeSuivanteBoutonProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, EtatBoutonModel>(m => m.EtapeSuivanteBouton);

        public EtatBoutonModel EtapeSuivanteBouton
        {
            get { return GetValue(EtapeSuivanteBoutonProperty); }
            set { SetValue(EtapeSuivanteBoutonProperty, value); }
        }

        /// <summary>
        /// This flag is kept apart from EtapeSuivanteBouton, so hiding the next-step button does
        /// not require changing that button's state object.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EtapeSuivanteBoutonForceInvisibleProperty =
            ModelBase.Property<TransfertDossier02EtapeModelBase, bool>(m => m.EtapeSuivanteBoutonForceInvisible);

        public bool EtapeSuivanteBoutonForceInvisible
        {
            get { return GetValue(EtapeSuivanteBoutonForceInvisibleProperty); }
            set { SetValue(EtapeSuivanteBoutonForceInvisibleProperty, value); }
        }
    }

    /// <summary>
    /// Modèle pour l'étape 1 du parcours de transfert de dossier par chemin de fer
    /// </summary>
    public class TransfertDossier02Etape1Model : TransfertDossier02EtapeModelBase
    {
        //identifiants des étapes du parcours
        private const string ETAPE_1_CODE = "ETAPE_1";

        /// <summary>
        /// Fixes this step's code to ETAPE_1. The constant is private, so outside code can identify
        /// the step only by reading Code.
        /// </summary>
        public TransfertDossier02Etape1Model() : base(ETAPE_1_CODE)
        {

        }

        /// <summary>
        /// These definitions name TransfertDossier02Etape1Model as owner. Same-named properties in
        /// TransfertDossier02Etape0Model are therefore separate definitions, and a change to one
        /// model's value does not touch the other's.
        /// </summary>
        public static readonly IPropertyDefinition<EtatBoutonModel> EtudierAffaireBoutonProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, EtatBoutonModel>(m => m.EtudierAffaireBouton);

        public EtatBoutonModel EtudierAffaireBouton
        {
            get { return GetValue(EtudierAffaireBoutonProperty); }
            set { SetValue(EtudierAffaireBoutonProperty, value); }
        }

        /// <summary>
        /// This is the step's own flag. It is declared again, not shared, in the step 0 model.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstTarificationSauvegardeeProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, bool>(m => m.EstTarificationSauvegardee);

        public bool EstTarificationSauvegardee
        {
            get { return GetValue(EstTarificationSauvegardeeProperty); }
            set { SetValue(EstTarificationSauvegardeeProperty, value); }
        }

        /// <summary>
        /// NumeroAffaire is non-nullable, unlike NumeroProjet. A missing project can be held as
        /// null, but the business number always holds some long.
        /// </summary>
        public static readonly IPropertyDefinition<long> NumeroAffaireProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, long>(m => m.NumeroAffaire);

        public long NumeroAffaire
        {
            get { return GetValue(NumeroAffaireProperty); }
            set { SetValue(NumeroAffaireProperty, value); }
        }

        public static readonly IPropertyDefinition<long?> NumeroProjetProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, long?>(m => m.NumeroProjet);

        public long? NumeroProjet
        {
            get { return GetValue(NumeroProjetProperty); }
            set { SetValue(NumeroProjetProperty, value); }
        }

        /// <summary>
        /// This is stored separately from NumeroProjet, not computed from whether it has a value. A
        /// project number can be set while this stays false.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutAfficherNumeroProjetProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, bool>(m => m.PeutAfficherNumeroProjet);

        public bool PeutAfficherNumeroProjet
        {
            get { return GetValue(PeutAfficherNumeroProjetProperty); }
            set { SetValue(PeutAfficherNumeroProjetProperty, value); }
        }

        /// <summary>
        /// The message is free text set by the caller. This model does not build or format it.
        /// </summary>
        public static readonly IPropertyDefinition<string> TransfertResultatMessageProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, string>(m => m.TransfertResultatMessage);

        public string TransfertResultatMessage
        {
            get { return GetValue(TransfertResultatMessageProperty); }
            set { SetValue(TransfertResultatMessageProperty, value); }
        }

        /// <summary>
        /// This is a plain flag. No other property in this model reads it or is derived from it.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstEnModeConcessionProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, bool>(m => m.EstEnModeConcession);

        public bool EstEnModeConcession
        {
            get { return GetValue(EstEnModeConcessionProperty); }
            set { SetValue(EstEnModeConcessionProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> EstPreconisationDisponibleProperty =
            ModelBase.Property<TransfertDossier02Etape1Model, bool>(m => m.EstPreconisationDisponible);

        public bool EstPreconisationDisponible
        {
            get { return GetValue(EstPreconisationDisponibleProperty); }
            set { SetValue(EstPreconisationDisponibleProperty, value); }
        }
    }

    /// <summary>
    /// Modèle pour l'étape 0 du parcours de transfert de dossier par chemin de fer
    /// </summary>
    public class TransfertDossier02Etape0Model : TransfertDossier02EtapeModelBase
    {
        //identifiants des étapes du parcours
        private const string ETAPE_0_CODE = "ETAPE_0";

        /// <summary>
        /// Fixes this step's code to ETAPE_0 through the same base constructor check as step 1.
        /// </summary>
        public TransfertDossier02Etape0Model() : base(ETAPE_0_CODE)
        {

        }

        /// <summary>
        /// These definitions repeat step 1's names but are registered against
        /// TransfertDossier02Etape0Model, so their stored values are distinct.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstTarificationSauvegardeeProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, bool>(m => m.EstTarificationSauvegardee);

        public bool EstTarificationSauvegardee
        {
            get { return GetValue(EstTarificationSauvegardeeProperty); }
            set { SetValue(EstTarificationSauvegardeeProperty, value); }
        }

        /// <summary>
        /// This has the same non-nullable type as in step 1, so code copying values between the two
        /// steps needs no conversion.
        /// </summary>
        public static readonly IPropertyDefinition<long> NumeroAffaireProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, long>(m => m.NumeroAffaire);

        public long NumeroAffaire
        {
            get { return GetValue(NumeroAffaireProperty); }
            set { SetValue(NumeroAffaireProperty, value); }
        }

        public static readonly IPropertyDefinition<long?> NumeroProjetProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, long?>(m => m.NumeroProjet);

        public long? NumeroProjet
        {
            get { return GetValue(NumeroProjetProperty); }
            set { SetValue(NumeroProjetProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> PeutAfficherNumeroProjetProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, bool>(m => m.PeutAfficherNumeroProjet);

        public bool PeutAfficherNumeroProjet
        {
            get { return GetValue(PeutAfficherNumeroProjetProperty); }
            set { SetValue(PeutAfficherNumeroProjetProperty, value); }
        }

        /// <summary>
        /// This button is specific to step 0. It sits alongside the inherited return and next-step
        /// buttons without replacing any of them.
        /// </summary>
        public static readonly IPropertyDefinition<EtatBoutonModel> TransfertAgenceBoutonProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, EtatBoutonModel>(m => m.TransfertAgenceBouton);

        public EtatBoutonModel TransfertAgenceBouton
        {
            get { return GetValue(TransfertAgenceBoutonProperty); }
            set { SetValue(TransfertAgenceBoutonProperty, value); }
        }

        /// <summary>
        /// The in-progress flag is held apart from TransfertAgenceBouton. Whatever sets it must
        /// update the button's state separately if the two are meant to agree.
        /// </summary>
        public static readonly IPropertyDefinition<bool> TransfertAgenceEnCoursProperty =
            ModelBase.Property<TransfertDossier02Etape0Model, bool>(m => m.TransfertAgenceEnCours);

        public bool TransfertAgenceEnCours
        {
            get { return GetValue(TransfertAgenceEnCoursProperty); }
            set { SetValue(TransfertAgenceEnCoursProperty, value); }
        }
    }
}
