/*
 * Picks the price policy that applies to a request. GetPolitiquePrixApplicable tries promotional
 * policies first for a web-direct channel, and normal ones otherwise or as a fallback.
 * GetPolitiquesPrixApplicables pulls the chosen set from the request's policy container and passes
 * it through the filter chain built by GetPolitiqueFiltres. It then sorts the policies that remain
 * by policy type, and the first one wins. The injected clock reaches only the
 * end-of-commercialisation date filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent]
    public class PolitiquePrixFinder
    {
        /// <summary>
        /// The clock is given to PolitiqueFiltreParDateFinCommercialisation each time the filter
        /// list is built.
        /// </summary>
        private readonly IApplicationDateTime ApplicationDateTime;

        public PolitiquePrixFinder(IApplicationDateTime applicationDateTime)
        {
            if (applicationDateTime == null) throw new ArgumentNullException(nameof(applicationDateTime));
            this.ApplicationDateTime = applicationDateTime;
        }

        #region Public methods

        /// <summary>
        /// This overload leaves the origin unforced.
        /// </summary>
        public IPolitiqueFiltre[] GetPolitiqueFiltres(bool autorisePolitiquePrixEnFinDeCommercialisation)
        {
            return this.GetPolitiqueFiltres(autorisePolitiquePrixEnFinDeCommercialisation, false);
        }

        public IPolitiqueFiltre[] GetPolitiqueFiltres(bool autorisePolitiquePrixEnFinDeCommercialisation, bool origineForcee)
        {
            // New filter instances are made on each call. The date filter must stay at index 0,
            // because the removal below goes by position.
            List<IPolitiqueFiltre> politiqueFiltres = new List<IPolitiqueFiltre>
            {
                new PolitiqueFiltreParDateFinCommercialisation(this.ApplicationDateTime),
                new PolitiqueFiltreParNature(),
                new PolitiqueFiltreParModele(),
                new PolitiqueFiltreParGamme(),
                new PolitiqueFiltreParMarque(),
                new PolitiqueFiltreParReseau(),
                new PolitiqueFiltreParSocieteGestion(),
                new PolitiqueFiltreParOrigine(origineForcee),
                new PolitiqueFiltreGroupeExclus()
            };

            // Allowing policies at end of commercialisation drops the date filter.
            // GetPolitiquePrixApplicable always passes false, so it keeps the filter.
            if (autorisePolitiquePrixEnFinDeCommercialisation)
                politiqueFiltres.RemoveAt(0);

            return politiqueFiltres.ToArray();
        }

        public PolitiquePrix GetPolitiquePrixApplicable(IDemande demande)
        {
            // A null channel counts as not web, so only the normal policies are searched.
            bool isCanalWeb = demande.Canal != null && demande.Canal.EstTypeWebDirect();

            List<PolitiquePrix> politiquesPrixApplicables = null;

            IPolitiqueFiltre[] politiqueFiltres = null;

            if (isCanalWeb)
            {
                // on cherche aussi les politiques de type commercial
                politiqueFiltres = this.GetPolitiqueFiltres(false, true);
                // Web-direct requests first try the promotional policies, with the origin filter
                // forced through the second argument true.
                politiquesPrixApplicables = this.GetPolitiquesPrixApplicables(
                    demande, 
                    c => c.GetPolitiquesPrixPromos(),
                    politiqueFiltres);
            }

            // Runs for non-web requests, or when the promotional search found nothing, with the
            // origin filter rebuilt unforced. Example: a web request where two promotions pass
            // skips this block and returns the first promotion after sorting.
            if (!isCanalWeb || politiquesPrixApplicables == null || politiquesPrixApplicables.Count == 0)
            {
                // par defaut on rentrait ici ...
                //  ... si on n'a trouver d'action commercial

				politiqueFiltres = this.GetPolitiqueFiltres(false, false);
                politiquesPrixApplicables = this.GetPolitiquesPrixApplicables(
                    demande, 
                    c => c.GetPolitiquesPrixNormales(),
					politiqueFiltres);
            }
              
            // Returns null when nothing passes. The list itself is not null here, because
            // GetPolitiquesPrixApplicables turns a null set into an empty list and otherwise
            // returns a ToList result.
            return politiquesPrixApplicables.FirstOrDefault();
        }
        #endregion

        #region private

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The provider picks which of the container's policies to test, and the filters narrow
        /// that set. The result is then ordered by TypePolitiquePrix.OrdreTri() in ascending order.
        /// </summary>
        public List<PolitiquePrix> GetPolitiquesPrixApplicables(IDemande demande, Func<IPolitiquePrixContainer, List<PolitiquePrix>> politiquesPrixProvider, IPolitiqueFiltre[] politiquesFiltres)
        {
            if (politiquesPrixProvider == null) throw new ArgumentNullException(nameof(politiquesPrixProvider));

            IPolitiquePrixContainer politiquesPrix = demande.MetaDonneesPolitiquePrix.PolitiquesPrix;

            // The full container list is fetched only when trace logging is on.
            if (Logger.IsTraceEnabled)
            {
                List<PolitiquePrix> lesPolitiquesPrixDisponibles = politiquesPrix.GetPolitiquesPrix();
                Logger.Trace(m => m("Avant la recherche des politiques prix applicables, les {0} politiques prix disponibles sont les suivantes: {1}", lesPolitiquesPrixDisponibles.Count, string.Join(", ", lesPolitiquesPrixDisponibles.Select(p => "'" + p.IdPolitiquePrix + "'").ToArray())));
            }
                

            List<PolitiquePrix> politiquesPrixATester = politiquesPrixProvider(politiquesPrix);

            // A null or empty set ends the search before any filter runs. A null set becomes an
            // empty list, so callers can use FirstOrDefault safely.
            if (politiquesPrixATester.IsNullOrEmpty())
            {
                Logger.Debug(m => m("Avant la recherche des politiques prix applicables, il n'y a aucune politique prix à tester"));
                return politiquesPrixATester ?? new List<PolitiquePrix>();
            }
                

            if (Logger.IsTraceEnabled)
            {
                Logger.Trace(m => m("Avant la recherche des politiques prix applicables, les {0} politiques prix à tester sont les suivantes: {1}", politiquesPrixATester.Count, string.Join(", ", politiquesPrixATester.Select(p => "'" + p.IdPolitiquePrix + "'").ToArray())));
            }
                

            // A runner is created per call around the filters given by the caller.
            PolitiqueFiltreRunner politiqueFiltreRunner = new PolitiqueFiltreRunner(politiquesFiltres);
            List<PolitiquePrix> politiquesPrixApplicables = politiqueFiltreRunner.Filtre(demande, politiquesPrixATester);

            // OrderBy is stable, so policies with equal OrdreTri keep their filtered order.
            // Example: A with order 2 and B with order 1 come out as B, then A.
            politiquesPrixApplicables = politiquesPrixApplicables.OrderBy(p => p.TypePolitiquePrix.OrdreTri()).ToList();

            // The final list is only formatted for the log when debug logging is enabled.
            if (Logger.IsDebugEnabled)
            {
                if (!politiquesPrixApplicables.IsNullOrEmpty())
                {
                    Logger.Debug(m => m("Les {0} politiques prix applicables sont les suivantes: {1}", politiquesPrixApplicables.Count, string.Join(", ", politiquesPrixApplicables.Select(p => "'" + p.IdPolitiquePrix + "'").ToArray())));
                }
                else
                {
                    Logger.Debug(m => m("Il n'y a aucune politique prix applicable"));
                }
            }
           

            return politiquesPrixApplicables;
        }
        #endregion
    }
}
