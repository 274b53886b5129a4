/*
 * Applies the same closed-catalogue pattern as FonctionnaliteActiveeParBooleen, but as a separate
 * type, so these four codes cannot be passed where the boolean type is expected. The private
 * constructor keeps these fields the only instances.
 */
namespace Pribenia.Telefi.Bo.Application
{
    public class FonctionnaliteActiveeParDate : Fonctionnalite
    {
        private FonctionnaliteActiveeParDate(string codeParametreActivation)
            : base(codeParametreActivation)
        {
        }

        public static readonly FonctionnaliteActiveeParDate ImpactVAD = new FonctionnaliteActiveeParDate("DAT_IMPACT_VAD");
        public static readonly FonctionnaliteActiveeParDate SaisieBeneficiairesEffectifs = new FonctionnaliteActiveeParDate("DAT_START_SAISIE_BE");
        public static readonly FonctionnaliteActiveeParDate SaisieMalusEtSuperMalus = new FonctionnaliteActiveeParDate("DAT_STOP_MLS_SMLS");
        public static readonly FonctionnaliteActiveeParDate ValidationBeneficiairesEffectifs = new FonctionnaliteActiveeParDate("DAT_START_VAL_BE");
    }
}
