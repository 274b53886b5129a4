/*
 * Finds the prestation policies that apply to a demande. Candidates come from the policy container
 * held in the demande's prestation metadata, and a caller-supplied function picks either the
 * normal or the promo subset. A PolitiqueFiltreRunner then keeps those that pass the filters built
 * by GetPolitiqueFiltres. GetPolitiquePrestationApplicable runs that search twice, once for normal
 * and once for promo policies, and packs the first of each into a
 * PolitiquePrestationApplicableResultat. The only state is the injected application clock, which
 * the end-of-commercialisation date filter receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    [InversionOfControlComponent]
    public class PolitiquePrestationFinder
    {
        /// <summary>
        /// Shared by all instances. Messages are built through callbacks, so their formatting is
        /// skipped when the level is off.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Rejecting null here means the date filter built later always receives a clock.
        /// </summary>
        public PolitiquePrestationFinder(IApplicationDateTime applicationDateTime)
        {
            if (applicationDateTime == null) throw new ArgumentNullException("applicationDateTime");
            ApplicationDateTime = applicationDateTime;
        }

        /// <summary>
        /// Default filter set: all nine filters, including the end-of-commercialisation date
        /// filter.
        /// </summary>
        public IPolitiqueFiltre[] GetPolitiqueFiltres()
        {
            return GetPolitiqueFiltres(false);
        }

        public IPolitiqueFiltre[] GetPolitiqueFiltres(bool autorisePolitiquePrestationEnFinDeCommercialisation)
        {
            List<IPolitiqueFiltre> filtres =
                new List<IPolitiqueFiltre>()
                {
                    new PolitiqueFiltreParDateFinCommercialisation(ApplicationDateTime),
                    new PolitiqueFiltreParNature(),
                    new PolitiqueFiltreParModele(),
                    new PolitiqueFiltreParGamme(),
                    new PolitiqueFiltreParMarque(),
                    new PolitiqueFiltreParReseau(),
                    new PolitiqueFiltreParSocieteGestion(),
                    new PolitiqueFiltreParOrigine(),
                    new PolitiqueFiltreParConcession()
                };
            // The date filter must stay first in the list, because RemoveAt(0) drops it by
            // position. With true, eight filters remain, without
            // PolitiqueFiltreParDateFinCommercialisation. Inserting another filter ahead of it
            // would remove that one instead.
            if (autorisePolitiquePrestationEnFinDeCommercialisation)
            {
                filtres.RemoveAt(0);
            }
            return filtres.ToArray();
        }

        /// <summary>
        /// Takes the first normal policy left by the filters, and always runs the promo search as
        /// well. When no promo or no normal policy matches, only the normal one (possibly null) is
        /// returned, so a promo found without a normal policy is dropped. Otherwise
        /// PolitiquePrestation and PolitiquePrestationNormale both hold the normal policy and
        /// PolitiquePrestationPromo holds the first promo. "First" follows the order of the list
        /// the filter runner returns.
        /// </summary>
        public PolitiquePrestationApplicableResultat GetPolitiquePrestationApplicable(IDemande demande)
        {
            var politiquePrestationApplicable = GetPolitiquesPrestationApplicablesNormales(demande).FirstOrDefault();
            var promos = GetPolitiquesPrestationApplicablesPromos(demande);
            if (promos.IsNullOrEmpty() || politiquePrestationApplicable == null)
                return new PolitiquePrestationApplicableResultat(politiquePrestationApplicable);
            var politiquePrestationApplicablePromo = promos.FirstOrDefault();
            return new PolitiquePrestationApplicableResultat(politiquePrestationApplicable
                , politiquePrestationApplicable, politiquePrestationApplicablePromo);
        }


        /// <summary>
        /// Holds the selected policy, the normal policy it came from and an optional promo. Its
        /// properties are set only by the constructors.
        /// </summary>
        public class PolitiquePrestationApplicableResultat
        {
            /// <summary>
            /// Single-policy form: the selected and normal policies are the same object, and the
            /// promo is null.
            /// </summary>
            public PolitiquePrestationApplicableResultat(PolitiquePrestation politiquePrestation)
            {
                PolitiquePrestation = PolitiquePrestationNormale = politiquePrestation;
                PolitiquePrestationPromo = null;
            }

            public PolitiquePrestationApplicableResultat(PolitiquePrestation politiquePrestation, PolitiquePrestation politiquePrestationNormale, PolitiquePrestation politiquePrestationPromo)
            {
                PolitiquePrestation = politiquePrestation;
                PolitiquePrestationNormale = politiquePrestationNormale;
                PolitiquePrestationPromo = politiquePrestationPromo;
            }

            public PolitiquePrestation PolitiquePrestation { get; private set; }
            public PolitiquePrestation PolitiquePrestationNormale { get; private set; }
            public PolitiquePrestation PolitiquePrestationPromo { get; private set; }
        }

        public List<PolitiquePrestation> GetPolitiquesPrestationApplicables(IDemande demande,
            Func<IPolitiquePrestationContainer, List<PolitiquePrestation>> politiquesPrestationProvider)
        {
            return GetPolitiquesPrestationApplicables(demande, politiquesPrestationProvider, GetPolitiqueFiltres());
        }

        public List<PolitiquePrestation> GetPolitiquesPrestationApplicables(IDemande demande,
            Func<IPolitiquePrestationContainer, List<PolitiquePrestation>> politiquesPrestationProvider,
            IPolitiqueFiltre[] politiquesFiltres)
        {
            if (politiquesPrestationProvider == null) throw new ArgumentNullException("politiquesPrestationProvider");
            var politiquesPrestationContainer = demande.MetaDonneesPolitiquePrestation.PolitiquesPrestation;

            // The guard stops GetPolitiquesPrestations from being called at all when trace is off;
            // the callback alone would only defer the formatting.
            if (Logger.IsTraceEnabled)
            {
                var lesPolitiquesPrestationDisponibles = politiquesPrestationContainer.GetPolitiquesPrestations();
                Logger.Trace(m => m("Avant la recherche des politiques prestations applicables, les {0} politiques prestations disponibles sont les suivantes: {1}",
                    lesPolitiquesPrestationDisponibles.Count,
                    string.Join(", ", lesPolitiquesPrestationDisponibles.Select(p => "'" + p.IdPolitiquePrestation + "'").ToArray())));
            }

            // The provider decides which candidates are tested, for example c =>
            // c.GetPolitiquesPrestationsNormales() in GetPolitiquesPrestationApplicablesNormales.
            var politiquesPrestationATester = politiquesPrestationProvider(politiquesPrestationContainer);
            if (politiquesPrestationATester.IsNullOrEmpty())
            {
                Logger.Debug(m => m("Avant la recherche des politiques prestations applicables, il n'y a aucune politique prestation à tester"));
                // Returns the provider's own empty list, or a fresh one when it gave null, so
                // callers never get null from this path.
                return politiquesPrestationATester ?? new List<PolitiquePrestation>();
            }

            if (Logger.IsTraceEnabled)
            {
                Logger.Trace(m => m("Avant la recherche des politiques prestations applicables, les {0} politiques prestations à tester sont les suivantes: {1}",
                    politiquesPrestationATester.Count,
                    string.Join(", ", politiquesPrestationATester.Select(p => "'" + p.IdPolitiquePrestation + "'").ToArray())));
            }

            var politiqueFiltreRunner = new PolitiqueFiltreRunner(politiquesFiltres);
            // A null from the runner is also turned into an empty list. The method's result is
            // therefore never null, and FirstOrDefault in the callers is enough.
            var politiquesPrestationApplicables = politiqueFiltreRunner.Filtre(demande, politiquesPrestationATester) ?? new List<PolitiquePrestation>();

            if (Logger.IsDebugEnabled)
            {
                if (!politiquesPrestationApplicables.IsNullOrEmpty())
                {
                    Logger.Debug(m => m("Les {0} politiques prestations applicables sont les suivantes: {1}",
                        politiquesPrestationApplicables.Count,
                        string.Join(", ", politiquesPrestationApplicables.Select(p => "'" + p.IdPolitiquePrestation + "'").ToArray())));
                }
                else
                {
                    Logger.Debug(m => m("Il n'y a aucune politique prestation applicable"));
                }
            }

            return politiquesPrestationApplicables;
        }

        /// <summary>
        /// Both helpers use the default filters, so the end-of-commercialisation date filter always
        /// applies to them.
        /// </summary>
        public List<PolitiquePrestation> GetPolitiquesPrestationApplicablesNormales(IDemande demande)
        {
            return GetPolitiquesPrestationApplicables(demande, c => c.GetPolitiquesPrestationsNormales());
        }

        public List<PolitiquePrestation> GetPolitiquesPrestationApplicablesPromos(IDemande demande)
        {
            return GetPolitiquesPrestationApplicables(demande, c => c.GetPolitiquesPrestationsPromos());
        }
    }
}
