/*
 * Works out price levels for a request from its price-policy metadata and the reference
 * repository. GetTranchesNiveauPrix walks the applicable levels and gives each one a rate band:
 * the reference rate plus criteria deltas, capped by TauxUsure and by a junction with the band
 * before it. GetNiveauPrixDepuisTauxTarif does the reverse lookup, mapping a rate back to a level
 * through the TableauNiveauPrixVente bands and falling back to "A". Other methods mark which
 * active levels the policy uses, pick the lowest-coded applicable level, and filter the current
 * policy's levels by the user's rights. Apart from the injected services, the methods share no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Common.Logging;
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service)]
    public class PiloteNiveauPrix
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //--------------------------------------------------------------------------------
        private readonly Arrondisseur _arrondisseur;
        private readonly CritereDeltaTester _critereDeltaTester;
        private readonly IReferentielRepository _referentielRepository;

        //--------------------------------------------------------------------------------
        public PiloteNiveauPrix(IReferentielRepository referentielRepository, CritereDeltaTester critereDeltaTester, Arrondisseur arrondisseur)

        {
            // Each dependency is required, and a null one fails at construction rather than at
            // first use.
            _referentielRepository = referentielRepository ?? throw new ArgumentNullException("referentielRepository");
            _critereDeltaTester = critereDeltaTester ?? throw new ArgumentNullException("critereDeltaTester");
            _arrondisseur = arrondisseur ?? throw new ArgumentNullException("arrondisseur");
        }

        public INiveauPrix GetNiveauPrixDepuisTauxTarif(IDemande demande, double? taux)
        {
            var niveauxPrixCode = string.Empty;

            // A null rate returns null before any rounding or repository lookup.
            if (!taux.HasValue)
                return null;

            // The rate is rounded with the same ArrondisParDefaut that GetTranchesNiveauPrix
            // applies to band bounds.
            var tauxArrondis = _arrondisseur.ArrondisParDefaut(taux.Value);

            if (demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente != null)
            {
                // Bands are scanned in ascending code order and the first containing band wins, so
                // where bands overlap the lowest code is chosen.
                foreach (var trancheNiveauPrix in demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Values
                                                         .OrderBy(x => x.CodeNiveauPrix).ToList())
                {
                    // A band whose minimum exceeds its maximum is skipped and never tested.
                    if (trancheNiveauPrix.TauxMin > trancheNiveauPrix.TauxMax) continue;

                    if (!Range<double>.IsInRange(trancheNiveauPrix.TauxMin, trancheNiveauPrix.TauxMax, tauxArrondis))
                        continue;

                    niveauxPrixCode = trancheNiveauPrix.CodeNiveauPrix;
                    break;
                }

                // "A" is used both when no band contains the rate and, in the else branch, when
                // the table itself is null.
                if (string.IsNullOrEmpty(niveauxPrixCode))
                {
                    // Par défaut
                    niveauxPrixCode = "A";
                }

                Logger.Trace(m => m("Le Niveau de Prix pour un taux de '{0}' est le '{1}'", tauxArrondis,
                                    niveauxPrixCode));
            }
            else
            {
                // Par défaut
                niveauxPrixCode = "A";
            }

            return _referentielRepository.NiveauPrix.Get(niveauxPrixCode);
        }

        public INiveauPrix GetNiveauPrixParDefaut(IDemande demande)
        {
            INiveauPrix niveauPrixCourant = null;

            if (demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables != null
                && demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.Count > 0)
            {
                // Only levels flagged true are kept, and the smallest key is taken. If none is
                // flagged true, FirstOrDefault yields null and that null is what gets passed to
                // Get.
                var niveauPrixCode = demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.Where(kvp => kvp.Value)
                                                                               .OrderBy(kvp => kvp.Key).Select(kvp => kvp.Key)
                                                                               .FirstOrDefault();
                niveauPrixCourant = _referentielRepository.NiveauPrix.Get(niveauPrixCode);
            }

            // The result is null when the applicable-levels dictionary is null or empty.
            return niveauPrixCourant;
        }

        public IDictionary<string, bool> GetNiveauxPrixApplicables(IDemande demande)
        {
            // The selector here returns false for every level, so each active level starts out
            // marked not applicable.
            var dictNiveauxPrixApplicables =
                _referentielRepository.NiveauPrix.GetAllActiveDictionaryByCode(n => false);

            // This local filter excludes only null entries; the checks on NiveauPrix and on the
            // dictionary key happen inside the loop.
            bool EstPolitiquePrixNiveauPrixApplicable(PolitiquePrixNiveauPrix p)
            {
                return p != null;
            }

            // Only codes already present in the dictionary are set to true, so a policy level
            // missing from it is ignored rather than added.
            foreach (var pn in demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix.Where(EstPolitiquePrixNiveauPrixApplicable))
            {
                if (pn.NiveauPrix == null || !dictNiveauxPrixApplicables.ContainsKey(pn.NiveauPrix.Code))
                    continue;

                dictNiveauxPrixApplicables[pn.NiveauPrix.Code] = true;
            }

            return dictNiveauxPrixApplicables;
        }

        public List<PolitiquePrixNiveauPrix> GetPolitiquePrixNiveauPrix(IDemande demande)
        {
            var listPolitiquePrixNiveauPrix = new List<PolitiquePrixNiveauPrix>();

            // Returns an empty list when no policy is in progress or when the policy's level list
            // is null.
            if (!demande.MetaDonneesPolitiquePrix.APolitiquePrixEnCours
                || demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixNiveauPrix == null)
                return listPolitiquePrixNiveauPrix;

            // The entries are copied into a new list, so the sort and the removals below leave the
            // policy's own list unchanged.
            listPolitiquePrixNiveauPrix.AddRange(
                demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.ListPolitiquePrixNiveauPrix);

            // An ordinal comparison makes the order independent of the current culture.
            listPolitiquePrixNiveauPrix.Sort(
                (PolitiquePrixNiveauPrix l, PolitiquePrixNiveauPrix r) =>
                string.Compare(l.NiveauPrix.Code, r.NiveauPrix.Code, StringComparison.Ordinal));

            // For each level the user is not active on, the first entry with that code is removed.
            // Entries for levels where the user's flag is true stay in the list.
            foreach (var kvp in GetDroitsUtilisateur(demande))
            {
                if (kvp.Value) continue;

                var politiquePrixNiveauPrix = listPolitiquePrixNiveauPrix.Find(
                    p => p.NiveauPrix.Code == kvp.Key.Code);

                if (politiquePrixNiveauPrix != null)
                    listPolitiquePrixNiveauPrix.Remove(politiquePrixNiveauPrix);
            }

            return listPolitiquePrixNiveauPrix;
        }

        public Dictionary<string, ITrancheNiveauPrix> GetTranchesNiveauPrix(IDemande demande)
        {
            var dictTranchesNiveauPrix = new Dictionary<string, ITrancheNiveauPrix>();

            // A null or empty policy level list yields an empty dictionary.
            if (demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix == null ||
                demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix.Count == 0)
                return dictTranchesNiveauPrix;

            var tauxReference = demande.MetaDonneesPolitiquePrix.TauxReference;
            // This holds the unrounded minimum of the last kept band, and the next band uses it as
            // its junction.
            var tauxMaxPrecedent = 0.0;
            var isPremierNiveauPrix = true;
            ITrancheNiveauPrix precedentTrancheNiveauPrix = null;

            foreach (var pn in demande.MetaDonneesPolitiquePrix.ListPolitiquePrixNiveauPrix)
            {
                if (pn == null || pn.NiveauPrix == null) continue;

                // Levels that are missing from NiveauxPrixApplicables, or flagged false there, are
                // skipped. The list is walked in its stored order, without sorting.
                if (!demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables.ContainsKey(pn.NiveauPrix.Code))
                    continue;

                if (!demande.MetaDonneesPolitiquePrix.NiveauxPrixApplicables[pn.NiveauPrix.Code])
                    continue;

                var niveauPrix = _referentielRepository.NiveauPrix.Get(pn.NiveauPrix.Code);
                var criteresDeltasApplicables = _critereDeltaTester.GetCriteresDeltaApplicables(demande, niveauPrix);
                // The minimum uses DeltaMini, counting a missing one as 0, while the maximum uses
                // Delta. With reference 3.00, a criterion with Delta 0.50 and DeltaMini 0.20, and
                // another with Delta 0.30 and no DeltaMini, tauxMin is 3.20 and tauxMax is 3.80.
                var cumulDelta = criteresDeltasApplicables.Sum(p => p.DeltaMini ?? 0);
                var cumulDeltaMax = criteresDeltasApplicables.Sum(p => p.Delta);
                var tauxMin = tauxReference + cumulDelta;
                var tauxMax = tauxReference + cumulDeltaMax;
                // The first kept band joins at TauxUsure, and each later band joins at the
                // previous kept band's minimum.
                var tauxJonction = isPremierNiveauPrix ? demande.MetaDonneesPolitiquePrix.TauxUsure : tauxMaxPrecedent;

                // The ceiling is applied first, then the junction check applies to the result.
                // For example, with a ceiling of 5.00 and a computed
                // maximum of 5.20, the maximum becomes 4.99.
                if (tauxMax > demande.MetaDonneesPolitiquePrix.TauxUsure)
                {
                    tauxMax = demande.MetaDonneesPolitiquePrix.TauxUsure - 0.01;
                }
                // Continuing the example, if the previous band's minimum was 3.50, a computed
                // maximum of 3.80 becomes 3.49, so each band ends just below the one before it.
                if (tauxMax > tauxJonction)
                {
                    tauxMax = tauxJonction - 0.01;
                }

                // If the caps push the maximum below the minimum, the minimum is lowered to match,
                // leaving a single-point band instead of an inverted one.
                if (tauxMin > tauxMax)
                {
                    tauxMin = tauxMax;
                }

                // Only the stored bounds and junction are rounded; tauxMaxPrecedent keeps the
                // unrounded minimum.
                var trancheNiveauPrix = new TrancheNiveauPrix(_arrondisseur.ArrondisParDefaut(tauxMin), _arrondisseur.ArrondisParDefaut(tauxMax),
                                                              _arrondisseur.ArrondisParDefaut(tauxJonction), niveauPrix.Code);

                // A band whose rounded minimum is within 0.001 of the last kept band's minimum is
                // dropped without advancing the junction, so the next level still joins the last
                // kept band. A code kept twice makes Add throw.
                if (precedentTrancheNiveauPrix == null || Math.Abs(precedentTrancheNiveauPrix.TauxMin - trancheNiveauPrix.TauxMin) > 0.001)
                {
                    dictTranchesNiveauPrix.Add(niveauPrix.Code, trancheNiveauPrix);
                    precedentTrancheNiveauPrix = trancheNiveauPrix;
                    tauxMaxPrecedent = tauxMin;
                    isPremierNiveauPrix = false;
                }

            }

            return dictTranchesNiveauPrix;
        }

        //---------------------------------------------------------------------------
        // Privates Methods
        //---------------------------------------------------------------------------
        private Dictionary<INiveauPrix, bool> GetDroitsUtilisateur(IDemande demande)
        {
            // The eight fixed levels are mapped to the user's matching flags.
            // GetPolitiquePrixNiveauPrix matches these keys to policy entries by Code, not by
            // object reference.
            return new Dictionary<INiveauPrix, bool>
                       {
                           {_referentielRepository.NiveauPrix.NiveauA, demande.Utilisateur.IsActif_A},
                           {_referentielRepository.NiveauPrix.NiveauB, demande.Utilisateur.IsActif_B},
                           {_referentielRepository.NiveauPrix.NiveauC, demande.Utilisateur.IsActif_C},
                           {_referentielRepository.NiveauPrix.NiveauD, demande.Utilisateur.IsActif_D},
                           {_referentielRepository.NiveauPrix.NiveauE, demande.Utilisateur.IsActif_E},
                           {_referentielRepository.NiveauPrix.NiveauF, demande.Utilisateur.IsActif_F},
                           {_referentielRepository.NiveauPrix.NiveauG, demande.Utilisateur.IsActif_G},
                           {_referentielRepository.NiveauPrix.NiveauS, demande.Utilisateur.IsActif_S}
                       };
        }
    }
}
