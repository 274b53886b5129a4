/*
 * Defines a fixed catalogue of feature instances, each holding one parameter code that is checked
 * by the base constructor. The private constructor makes these static fields the only instances,
 * and the type initializer creates them. All fourteen codes differ, so each code maps to exactly
 * one field.
 */
namespace Pribenia.Telefi.Bo.Application
{
    public class FonctionnaliteActiveeParBooleen : Fonctionnalite
    {
        /// <summary>
        /// This constructor is private so that no code outside this class can add an entry to the
        /// catalogue.
        /// </summary>
        private FonctionnaliteActiveeParBooleen(string codeParametreActivation)
            : base(codeParametreActivation)
        {
        }

        public static readonly FonctionnaliteActiveeParBooleen IconeMandatSepaAbsent = new FonctionnaliteActiveeParBooleen("START_PF_SANS_MANDAT");
        public static readonly FonctionnaliteActiveeParBooleen BatchRecuperationDernierMandat = new FonctionnaliteActiveeParBooleen("START_BATCH_MANDAT");
        public static readonly FonctionnaliteActiveeParBooleen ModificationInterlocuteurSG = new FonctionnaliteActiveeParBooleen("START_MODIF_INTER_SG");
        public static readonly FonctionnaliteActiveeParBooleen PortefeuilleRecent = new FonctionnaliteActiveeParBooleen("START_PORTE_RECENT");
        /// <summary>
        /// From here on, fields are declared as the base type. Callers get a Fonctionnalite and
        /// need a cast to pass one where a FonctionnaliteActiveeParBooleen is required.
        /// </summary>
        public static readonly Fonctionnalite InterdictionLancementDeuxFoisLaMemeSignatureElectronique = new FonctionnaliteActiveeParBooleen("START_PAS_DOUBLE_SE");
        public static readonly Fonctionnalite ToleranceValeurRepriseSocieteGestion = new FonctionnaliteActiveeParBooleen("START_AUGMEN_VR_LA11");
        public static readonly Fonctionnalite ToleranceValeurRepriseSocieteGestionAgence = new FonctionnaliteActiveeParBooleen("START_AUGM_VR_AGENCE");
        public static readonly Fonctionnalite EmailMiseAJourDematPlus = new FonctionnaliteActiveeParBooleen("START_MAIL_MAJ_SE");
        public static readonly Fonctionnalite FiltrerEmailClotureDematPlus = new FonctionnaliteActiveeParBooleen("START_FILTRE_MAIL_SE");
        public static readonly Fonctionnalite ForcerGenerationIdTiersAvantAppelAnteriorite = new FonctionnaliteActiveeParBooleen("START_ID_TIERS");

        // Fonctionnalités d'arrêt.
        public static readonly Fonctionnalite StopperUtilisationReferentielEcotaxe = new FonctionnaliteActiveeParBooleen("STOP_REFECOTAXE");
        public static readonly Fonctionnalite StopperAffectationProduction = new FonctionnaliteActiveeParBooleen("STOP_AFF_PROD");
        public static readonly Fonctionnalite StopperVRAsynchrone = new FonctionnaliteActiveeParBooleen("STOP_VR_ASYNCHRONE");

        /// <summary>
        /// Its code has an MSG_ prefix, unlike the START_ and STOP_ codes above, but it is built
        /// the same way.
        /// </summary>
        public static readonly Fonctionnalite AfficherMessageEcotaxeEnMontageAffaire = new FonctionnaliteActiveeParBooleen("MSG_ECOTAXE_MONTAGE");
    }
}
