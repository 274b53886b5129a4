/*
 * An immutable set of seven boolean switches that callers pass to the evaluation through
 * PrestationEvaluationResultatProvider. The parameterless constructor leaves every switch false,
 * and the provider overloads that take no context build exactly that default.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public class PrestationEvaluationContext
    {
        /// <summary>
        /// Every field is readonly and is set only in a constructor, so an instance cannot change
        /// after it is created.
        /// </summary>
        private readonly bool _ignoreContexte;
        private readonly bool _ignoreRegleArbitrage;

        private readonly bool _ignoreCouvertureSelectionnee;
        private readonly bool _ignoreFranchiseSelectionnee;
        private readonly bool _ignoreGarantieSelectionnee;
        private readonly bool _ignoreNiveauPrixSelectionne;
        private readonly bool _ignoreTrancheAgeSelectionnee;

        /// <summary>
        /// The default context ignores nothing.
        /// </summary>
        public PrestationEvaluationContext()
        {
            _ignoreContexte = false;
            _ignoreRegleArbitrage = false;

            _ignoreCouvertureSelectionnee = false;
            _ignoreFranchiseSelectionnee = false;
            _ignoreGarantieSelectionnee = false;
            _ignoreNiveauPrixSelectionne = false;
            _ignoreTrancheAgeSelectionnee = false;
        }

        /// <summary>
        /// These are seven positional parameters of the same type, so swapping two arguments still
        /// compiles. Callers must keep this order: contexte, règle d'arbitrage, couverture,
        /// franchise, garantie, niveau de prix, tranche d'âge.
        /// </summary>
        public PrestationEvaluationContext(bool ignoreContexte, bool ignoreRegleArbitrage,
            bool ignoreCouvertureSelectionnee, bool ignoreFranchiseSelectionnee,
            bool ignoreGarantieSelectionnee, bool ignoreNiveauPrixSelectionne, bool ignoreTrancheAgeSelectionnee)
        {
            _ignoreContexte = ignoreContexte;
            _ignoreRegleArbitrage = ignoreRegleArbitrage;

            _ignoreCouvertureSelectionnee = ignoreCouvertureSelectionnee;
            _ignoreFranchiseSelectionnee = ignoreFranchiseSelectionnee;
            _ignoreGarantieSelectionnee = ignoreGarantieSelectionnee;
            _ignoreNiveauPrixSelectionne = ignoreNiveauPrixSelectionne;
            _ignoreTrancheAgeSelectionnee = ignoreTrancheAgeSelectionnee;
        }

        /// <summary>
        /// The read-only accessors are listed alphabetically, not in the constructor's parameter
        /// order.
        /// </summary>
        public bool IgnoreContexte { get { return _ignoreContexte; } }
        public bool IgnoreCouvertureSelectionnee { get { return _ignoreCouvertureSelectionnee; } }
        public bool IgnoreFranchiseSelectionnee { get { return _ignoreFranchiseSelectionnee; } }
        public bool IgnoreGarantieSelectionnee { get { return _ignoreGarantieSelectionnee; } }
        public bool IgnoreNiveauPrixSelectionne { get { return _ignoreNiveauPrixSelectionne; } }
        public bool IgnoreRegleArbitrage { get { return _ignoreRegleArbitrage; } }
        public bool IgnoreTrancheAgeSelectionnee { get { return _ignoreTrancheAgeSelectionnee; } }

    }
}
