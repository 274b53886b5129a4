using System;
using System.Collections.Generic;
using System.Reflection;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    /// <summary>
    /// Permet de détecter les critères delta applicables pour une demande.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.RequestOrCall, ComponentServiceType.Service)]
    public class CritereDeltaTester
    {
        #region fields

        /// <summary>
        /// Log.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Un service de lecture du référentiel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Le dictionnaire des testeurs de critère.
        /// </summary>
        private readonly Dictionary<string, ICritereDeltaConditionsTester> Testers = new Dictionary<string, ICritereDeltaConditionsTester>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initialise le testeur de critère delta de prix.
        /// </summary>
        /// <param name="referentielRepository">Un service de lecture du référentiel.</param>
        /// <param name="testers">Le dictionnaire des testeurs de critère.</param>
        public CritereDeltaTester(IReferentielRepository referentielRepository, ICollection<ICritereDeltaConditionsTester> testers)
        {
            // The repository is needed later in GetContext to tell companies from other third
            // parties, so it is rejected here rather than failing on the first request.
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ReferentielRepository = referentielRepository;

            // A null or empty collection is accepted and leaves no tester registered. Every
            // criterion that has at least one non-null condition is then judged not applicable.
            if (testers != null && testers.Count > 0)
            {
                foreach (ICritereDeltaConditionsTester tester in testers)
                {
                    // Null entries are skipped, so a partly filled collection still registers the
                    // valid testers.
                    if (tester != null)
                    {
                        var typeCritereDeltaCode = tester.TypeCritereDeltaCode;
                        // The first tester registered for a code wins. Later ones with the same
                        // code are logged and ignored rather than replacing it, so registration
                        // order decides which tester is used.
                        if (Testers.ContainsKey(typeCritereDeltaCode))
                            Logger.Warn(m => m("Le {0} '{1}' ne peut être enregistré sous le code '{2}' de {3}: le {0} {4} est déjà enregistré pour ce code.", typeof(ICritereDeltaConditionsTester).Name, tester.GetType().Name,
                                typeCritereDeltaCode, typeof(TypeCritereDelta).Name,
                                Testers[typeCritereDeltaCode].GetType().Name));
                        else
                            Testers.Add(typeCritereDeltaCode, tester);
                    }
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Donne le et les critères delta applicables pour une demande.
        /// </summary>
        /// <param name="demande">la demande.</param>
        /// <param name="niveauPrix">le niveau de prix des contrats en cours.</param>
        /// <returns>la liste des critères delta de prix applicables.</returns>
        public List<PolitiquePrixCritereDelta> GetCriteresDeltaApplicables(IDemande demande, INiveauPrix niveauPrix)
        {
            // The duration comes from the policy metadata context, not from the request's
            // financing terms.
            return GetCriteresDeltaApplicables(demande, niveauPrix, demande.MetaDonneesPolitiquePrix.DureeContext);
        }

        /// <summary>
        /// Donne le et les critères delta applicables pour une demande.
        /// </summary>
        /// <param name="demande">la demande.</param>
        /// <param name="duree">la durée de financement des contrats en cours (en mois).</param>
        /// <returns>la liste des critères delta de prix applicables.</returns>
        public List<PolitiquePrixCritereDelta> GetCriteresDeltaApplicables(IDemande demande, int? duree)
        {
            //On détermine le niveau de prix.
            var niveauPrix = demande.Tarif.NiveauPrix ?? demande.MetaDonneesPolitiquePrix.NiveauPrixParDefaut;

            // The tariff's price level takes priority. The policy's default price level is used
            // only when the tariff has none.
            return GetCriteresDeltaApplicables(demande, niveauPrix, duree);
        }

        /// <summary>
        /// Donne le et les critères delta applicables pour une demande.
        /// </summary>
        /// <param name="demande">la demande.</param>
        /// <param name="duree">la durée de financement des contrats en cours (en mois).</param>
        /// <param name="niveauPrix">le niveau de prix des contrats en cours.</param>
        /// <returns>la liste des critères delta de prix applicables.</returns>
        public List<PolitiquePrixCritereDelta> GetCriteresDeltaApplicables(IDemande demande, INiveauPrix niveauPrix, int? duree)
        {
            // The result is never null. Callers get an empty list when nothing applies.
            var criteresApplicables = new List<PolitiquePrixCritereDelta>();

            // Without a current price policy there are no criteria to test. PolitiquePrixEnCours
            // is read only after this check.
            if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours)
                return criteresApplicables;
            var listCriteres = demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixCritereDelta;

            // Null entries and entries without a CritereDelta are skipped silently rather than
            // failing the whole request.
            if (listCriteres == null || listCriteres.Count == 0)
                return criteresApplicables;
            foreach (var critere in listCriteres)
            {
                if (critere != null && critere.CritereDelta != null && EstApplicable(critere.CritereDelta, demande, niveauPrix, duree))
                    criteresApplicables.Add(critere);
            }

            return criteresApplicables;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Donne si le critère delta est applicable à une demande.
        /// </summary>
        /// <param name="critereDelta">le critère delta.</param>
        /// <param name="demande">la demande.</param>
        /// <param name="duree">la durée de financement des contrats en cours.</param>
        /// <param name="niveauPrix">le niveau de prix des contrats en cours.</param>
        /// <returns>vrai si le critère delta s'applique à la demande.</returns>
        private bool EstApplicable(CritereDelta critereDelta, IDemande demande, INiveauPrix niveauPrix, int? duree)
        {
            // The public entry points do not check demande for null before dereferencing it, so
            // these guards only protect direct internal calls.
            if (critereDelta == null)
                throw new ArgumentNullException("critereDelta");
            if (demande == null)
                throw new ArgumentNullException("demande");

            // A criterion with no conditions never applies, rather than applying unconditionally.
            if (critereDelta.ListeCritereDeltaConditions == null || critereDelta.ListeCritereDeltaConditions.Count == 0)
                return false;

            // The context is rebuilt for each criterion tested, from the same request data. It is
            // not shared across criteria.
            var context = GetContext(demande, niveauPrix, duree);
            // Conditions combine as a logical AND. The first failing or untestable condition
            // rejects the criterion, and later conditions are not evaluated.
            foreach (var conditions in critereDelta.ListeCritereDeltaConditions)
            {
                // Null conditions are ignored. A criterion whose conditions are all null therefore
                // reaches the final return and applies.
                if (conditions != null)
                {
                    var typeCritereDeltaCode = conditions.Type.Code;
                    // A condition type with no registered tester makes the whole criterion
                    // inapplicable instead of being ignored. Adding a new condition type needs a
                    // matching tester, or every criterion using it stops applying.
                    if (!Testers.ContainsKey(typeCritereDeltaCode))
                    {
                        Logger.Trace(m => m(
                            "Il n'y a pas de {0} pour le code '{1}' de {2}: le {3} ne s'applique pas.", typeof(ICritereDeltaConditionsTester).Name, typeCritereDeltaCode,
                            typeof(TypeCritereDelta).Name, typeof(CritereDelta).Name));
                        return false;
                    }

                    if (!Testers[typeCritereDeltaCode].EstApplicable(conditions, context))
                        return false;
                }
            }

            // This is reached only when every non-null condition was accepted by its tester.
            return true;
        }

        /// <summary>
        /// Initie le contexte de test des conditions de critère Delta de prix pour la demande  donnée.
        /// </summary>
        /// <param name="demande">la demande.</param>
        /// <param name="duree">la durée de financement des contrats en cours.</param>
        /// <param name="niveauPrix">le niveau de prix des contrats en cours.</param>
        /// <returns>le contexte de test des conditions.</returns>
        private CritereDeltaConditionsTestContext GetContext(IDemande demande, INiveauPrix niveauPrix, int? duree)
        {
            // The context is built from the request's current state. Values that are null here
            // reach the testers as null.
            var ageBien = demande.Bien.AgeBien;

            // Company age is supplied only when the third-party type is a company. Otherwise it
            // stays null, so age-based conditions see no value for individuals.
            int? ageSociete = ReferentielRepository.TypesTiers.EstEntreprise(demande.Contractant.TypeContractant.CodeTypeTiers)
                ? demande.Contractant.AgeSociete as int?
                : null;

            var cylindree = demande.Bien.Cylindree;
            var codeEnergie = demande.Bien.Energie != null ? demande.Bien.Energie.Code : null;
            // The boolean is passed to the testers as the code "O" or "N", not as a bool.
            var immatriculable = demande.Bien.Immatriculable ? "O" : "N";
            var kilometrageCompteur = demande.Bien.KilometrageCompteur;
            var montantApportTtc = demande.Tarif.MontantApportTTC;
            var montantPrixAchatHt = demande.Bien.MontantPrixAchatHT;
            var montantPrixAchatTtc = demande.Bien.MontantPrixAchatTTC;
            var montantValeurPreteeTtc = demande.Tarif.MontantValeurPreteeTTC;
            var natureBien = demande.Bien.Nature != null ? demande.Bien.Nature.Code : null;
            // Each optional reference object is reduced to its code. A missing object yields a
            // null code instead of an exception.
            var niveauPrixCode = niveauPrix != null ? niveauPrix.Code : null;
            var produitCommercialCode = demande.Tarif.ProduitCommercial != null ? demande.Tarif.ProduitCommercial.Code : null;
            var produitFinancierCode = demande.Tarif.ProduitFinancier != null ? demande.Tarif.ProduitFinancier.Code : null;
            var puissanceFiscale = demande.Bien.PuissanceFiscale;
            var structureFinanciereCode = demande.Tarif.StructureFinanciere != null ? demande.Tarif.StructureFinanciere.Code : null;
            var typeFinancement = demande.Tarif.TypeFinancement != null ? demande.Tarif.TypeFinancement.TypeTarificationCode : null;
            var tauxApportTtc = demande.Tarif.TauxApportTTC;
            var tauxC02 = demande.Bien.TauxCO2;
            var tauxRepriseTtc = demande.Tarif.TauxRepriseTTC;
            var typeEngagementReprise = demande.Tarif.TypeEngagementReprise != null ? demande.Tarif.TypeEngagementReprise.Code : null;
            // Unlike the other reference objects, Contractant and TypeContractant are dereferenced
            // without a null check. Both must be set on the request.
            var typeSousTiers = demande.Contractant.TypeContractant.CodeTypeSousTiers;
            var typeUsage = demande.Bien.TypeUsage != null ? demande.Bien.TypeUsage.Code : null;

            // Arguments are positional and must follow the constructor's parameter order. Duration
            // is the caller's value, not necessarily the policy metadata one.
            return new CritereDeltaConditionsTestContext(
                ageBien, ageSociete, cylindree, duree, codeEnergie, immatriculable, kilometrageCompteur, montantApportTtc, montantPrixAchatHt, montantPrixAchatTtc, montantValeurPreteeTtc,
                natureBien, niveauPrixCode, produitCommercialCode, produitFinancierCode, puissanceFiscale, structureFinanciereCode, typeFinancement, tauxApportTtc, tauxC02, tauxRepriseTtc,
                typeEngagementReprise, typeSousTiers, typeUsage);
        }

        #endregion
    }
}
