/*
 * Builds a rate grid for a request, but only when a price policy is in progress and applicable
 * condition limits exist. If TauxParser.TryGetTauxSaisi succeeds, the grid is one band covering
 * the whole minimum-to-maximum duration range at that rate. Otherwise it holds one band per month
 * of duration, each priced at the reference rate plus the summed deltas of the criteria that
 * CritereDeltaTester finds applicable for that month. Trace detail is written only for the month
 * that equals the request's own duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;
using System.Text;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class GrilleTauxBuilder
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly CritereDeltaTester CritereDeltaTester;
        private readonly TauxParser TauxParser;

        public GrilleTauxBuilder(CritereDeltaTester critereDeltaTester, TauxParser tauxParser)
        {
            if (critereDeltaTester == null)
                throw new ArgumentNullException("critereDeltaTester");
            if (tauxParser == null)
                throw new ArgumentNullException("tauxParser");

            CritereDeltaTester = critereDeltaTester;
            TauxParser = tauxParser;
        }

        public List<ITrancheGrilleTaux> GetGrilleDeTaux(IDemande demande)
        {
            // If either flag is false the result is an empty list, not null, so callers can
            // iterate it without a null check.
            var grille = new List<ITrancheGrilleTaux>();
            if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours
                || !demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable)
                return grille;

            // A missing bound becomes 0, so with both bounds missing the monthly loop runs once,
            // for duration 0, and when DureeMini exceeds DureeMaxi it does not run at all.
            var dureeMini = demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini ?? 0;
            var dureeMaxi = demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMaxi ?? 0;

            TauxParserResult tauxParserResult;
            // A successful parse skips the per-month computation entirely, and a null Value
            // produces a rate of 0.
            if (TauxParser.TryGetTauxSaisi(demande, out tauxParserResult))
            {
                grille.Add(new TrancheGrilleTaux(dureeMini, dureeMaxi, tauxParserResult.Value ?? 0));
                return grille;
            }

            // Both bounds are inclusive: DureeMini 12 and DureeMaxi 14 give three bands, [12,12],
            // [13,13] and [14,14].
            for (var dureeEnMois = dureeMini; dureeEnMois <= dureeMaxi; dureeEnMois++)
            {
                var listPolitiquePrixCritereDeltaApplicables = CritereDeltaTester.GetCriteresDeltaApplicables(demande, dureeEnMois);

                // The sum over an empty list is 0, so a month with no applicable criteria gets the
                // plain reference rate; with reference 3.0 and deltas 0.2 and -0.1 the band rate
                // is 3.1.
                var cumulTauxDeltaCritereDelta = listPolitiquePrixCritereDeltaApplicables.Sum(critere => critere.Delta);

                var tauxPlage = demande.MetaDonneesPolitiquePrix.TauxReference + cumulTauxDeltaCritereDelta;

                grille.Add(new TrancheGrilleTaux(dureeEnMois, dureeEnMois, tauxPlage));

                // At most one month per call reaches the detailed log, which keeps trace output
                // small for long duration ranges.
                if (!DoitLogguerCritereDeltaApplicable(demande, dureeEnMois)) continue;

                LogDetailsCritereDeltaApplicables(listPolitiquePrixCritereDeltaApplicables, cumulTauxDeltaCritereDelta,
                                                  demande.MetaDonneesPolitiquePrix.TauxReference, tauxPlage,
                                                  dureeEnMois);
            }
            return grille;
        }

        /// <summary>
        /// Tarif.Duree takes precedence over DureeSouhaitee. When neither is set the comparison
        /// uses 0, so only a band for duration 0 would be logged.
        /// </summary>
        private bool DoitLogguerCritereDeltaApplicable(IDemande demande, int duree)
        {
            var dureeDemande = 0;
            if (demande.Tarif.Duree.HasValue)
            {
                dureeDemande = demande.Tarif.Duree.Value;
            }
            else if (demande.DureeSouhaitee.HasValue)
            {
                dureeDemande = demande.DureeSouhaitee.Value;
            }

            return dureeDemande == duree;
        }

        private void LogDetailsCritereDeltaApplicables(IList<PolitiquePrixCritereDelta> listPolitiquePrixCritereDeltaApplicables,
                                                       double cumulTauxDeltaCritereDelta, double tauxReference,
                                                       double tauxPlage, int duree)
        {
            // The trace level is checked before the string is built, so nothing is formatted when
            // tracing is off.
            if (!Logger.IsTraceEnabled) return;

            var logContent = new StringBuilder();
            logContent.AppendFormat("Détails des critères deltas applicables pour la durée '{0}':", duree)
                .AppendLine().AppendFormat("\t-Taux de réference: '{0}'", tauxReference)
                .AppendLine().AppendFormat("\t-Taux cumuler des critères deltas applicables: '{0}'", cumulTauxDeltaCritereDelta)
                .AppendLine().AppendFormat("\t-Taux calculé: '{0}'", tauxPlage)
                .AppendLine().AppendFormat("\t-Critères deltas applicables: Count='{0}'", listPolitiquePrixCritereDeltaApplicables.Count)
                .AppendLine();

            foreach (var politiquePrixCritereDelta in listPolitiquePrixCritereDeltaApplicables)
            {
                var critereDelta = politiquePrixCritereDelta.CritereDelta;
                // An absent DeltaMini is printed as "<null>", which keeps it distinct from a real
                // zero.
                logContent.AppendFormat(
                    "\t\t-PolitiquePrixCritereDeltaCode='{0}' / CritereDeltaCode='{1}' / Libelle='{2}' / Delta='{3}' / DeltaMini='{4}'",
                    politiquePrixCritereDelta.Code, critereDelta.Code, critereDelta.Libelle, politiquePrixCritereDelta.Delta,
                    politiquePrixCritereDelta.DeltaMini.HasValue ? politiquePrixCritereDelta.DeltaMini.Value.ToString() : "<null>")
                    .AppendLine();
            }
            Logger.Trace(logContent.ToString());
        }
    }
}
