/*
 * Runs a fixed sequence of IPolitiqueFiltre over price or prestation politiques for one request
 * and returns the survivors sorted by a pertinence comparer. Each typed Filtre wraps its items in
 * an adapter so every filter sees the common IPolitique shape. It then passes them through the
 * shared core method and unwraps the survivors back to their concrete type. Trace logging records
 * the input codes, each filter's name and the codes left after each step; debug logging records
 * the final list.
 */
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques.Filtrage
{
    /// <summary>
    /// Executant des filtres <see cref="IPolitiqueFiltre"/>
    /// </summary>
    public class PolitiqueFiltreRunner
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set once from the constructor's params array. It is null only if a caller passes an
        /// explicit null array, which the typed Filtre methods treat like having no filters.
        /// </summary>
        private readonly IPolitiqueFiltre[] Filtres;

        /// <summary>
        /// Construction d'un executant et d'appliquer tous les filtres passés en paramètre
        /// </summary>
        /// <param name="filtres"></param>
        public PolitiqueFiltreRunner(params IPolitiqueFiltre[] filtres)
        {
            Filtres = filtres;
        }

        public List<PolitiquePrix> Filtre(IDemande demande, List<PolitiquePrix> politiquesPrix)
        {
            // With no filters, or a null or empty input, the same list instance comes back
            // unchanged and unsorted, not a copy.
            if (Filtres == null || Filtres.Length == 0 || politiquesPrix == null || politiquesPrix.Count == 0)
                return politiquesPrix;
            var lstPolitiques = new List<IPolitique>();
            politiquesPrix.ForEach((PolitiquePrix p) => lstPolitiques.Add(new PolitiquePrixAdapter(p)));
            lstPolitiques = Filtre(demande, lstPolitiques);
            var result = new List<PolitiquePrix>();
            if (lstPolitiques == null || lstPolitiques.Count == 0)
            {
                return result;
            }

            // The cast back holds as long as every filter returns only adapters it received, as
            // the shown filters do through Where.
            lstPolitiques.ForEach((IPolitique p) => result.Add(((PolitiquePrixAdapter)p).PolitiquePrix));
            return result;
        }

        public List<PolitiquePrestation> Filtre(IDemande demande, List<PolitiquePrestation> politiquesPrestation)
        {
            if (Filtres == null || Filtres.Length == 0 || politiquesPrestation == null || politiquesPrestation.Count == 0)
                return politiquesPrestation;

            var lstPolitiques = new List<IPolitique>();
            politiquesPrestation.ForEach((PolitiquePrestation p) => lstPolitiques.Add(new PolitiquePrestationAdapter(p)));
            lstPolitiques = Filtre(demande, lstPolitiques);
            var result = new List<PolitiquePrestation>();
            if (lstPolitiques == null || lstPolitiques.Count == 0)
            {
                return result;
            }

            lstPolitiques.ForEach((IPolitique p) => result.Add(((PolitiquePrestationAdapter)p).PolitiquePrestation));
            return result;
        }

        protected List<IPolitique> Filtre(IDemande demande, List<IPolitique> politiques)
        {
            // Each filter appends a Where to this in-memory query. Nothing is evaluated until
            // ToList below, except when trace logging enumerates the query after every filter.
            var politiquesFiltrees = politiques.AsQueryable();

            if (Logger.IsTraceEnabled)
            {
                var sb = new StringBuilder("Les politiques ")
                    .Append(string.Join(", ", politiques.Select(p => "'" + p.Code + "'").ToArray()))
                    .Append(" vont être filtrer avec les filtres suivants:");
                foreach (var f in Filtres)
                {
                    var nom = f.GetType().Name;
                    sb.AppendLine().Append(" - ").Append(nom);
                }

                Logger.Trace((m) => m(sb.ToString()));
            }

            foreach (var filtre in Filtres)
            {
                politiquesFiltrees = filtre.Filtre(demande, politiquesFiltrees);

                if (Logger.IsTraceEnabled)
                {
                    var filtreNom = filtre.GetType().Name;
                    // Enumerating here runs the whole chain built so far, so with trace enabled
                    // the predicates execute once per logged step as well as at the final ToList.
                    var politiquesRestantes = politiquesFiltrees.AsEnumerable();
                    Logger.Trace(m => m("Après application du filtre '{0}', il reste les politiques suivantes: {1}", filtreNom, string.Join(", ", politiquesRestantes.Select(p => "'" + p.Code + "'").ToArray())));
                }
            }

            var politiquesTriees = politiquesFiltrees.ToList();
            // List.Sort is not stable, so politiques the comparer ranks equal may come out in any
            // order.
            politiquesTriees.Sort(new PertinenceComparersOfIPolitique());

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug((m) => m("Après application des filtres, il reste les politiques suivantes: {0}", string.Join(", ", politiquesTriees.Select(p => "'" + p.Code + "'").ToArray())));
            }
            return politiquesTriees;
        }
    }
}
