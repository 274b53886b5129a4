using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Pribenia.Telefi.Common.Utils;

namespace Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion
{
    /// <summary>
    /// One managing-company assignment rule. Its fields are fixed at construction.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class Affectation
    {
        private readonly string _code;
        private readonly string _societeGestionCodeAUtiliser;
        private readonly string _reseauCommercialCode;
        private readonly System.Nullable<bool> _pannonceauxExclusif;
        private readonly string _etatVehiculeCode;
        private readonly bool _marqueExclusive;
        private readonly Dictionary<string, List<string>> _marquesAutorisees;
        private readonly Dictionary<string, List<string>> _panonceauxAutorisees;
        private readonly Dictionary<string, List<string>> _refPanonceaux;
        /// <summary>
        /// Panel key given to dealer brands that appear in no RefPanonceaux group.
        /// </summary>
        private const string groupeMarqueAutre = "AUTRE";

        public Affectation(
            string code, 
            string societeGestionCode, 
            string reseauCommercialCode, 
            string etatVehiculeCode, 
            bool? panonceauxExclusif, 
            bool marqueExclusive, 
            Dictionary<string, List<string>> marquesAutorisees, 
            Dictionary<string, List<string>> panonceauxAutorisees,
            Dictionary<string, List<string>> refPanonceaux)
        {
            // Null strings become empty and null dictionaries become empty, so the checks below
            // can test emptiness without null checks.
            _code = code ?? string.Empty;
            _societeGestionCodeAUtiliser = societeGestionCode ?? string.Empty;
            _reseauCommercialCode = reseauCommercialCode ?? string.Empty;
            _pannonceauxExclusif = panonceauxExclusif;
            _etatVehiculeCode = etatVehiculeCode ?? string.Empty;
            _marqueExclusive = marqueExclusive;
            _marquesAutorisees = marquesAutorisees ?? new Dictionary<string, List<string>>();
            _panonceauxAutorisees = panonceauxAutorisees ?? new Dictionary<string, List<string>>();
            _refPanonceaux = refPanonceaux ?? new Dictionary<string, List<string>>();
        }

        private string DebuggerDisplay
        {
            get
            {
                return string.Format(
                    "Affectation Code = {0} || " +
                    "SocieteGestionCode = {1} || " +
                    "ReseauCommercial = {2} || " +
                    "PannonceauExclusif = {3} || " +
                    "PannonceauCode = {4} || " +
                    "EtatVehicule = {5} ||  " +
                    "MarqueExclusive = {6}",
                    Code,
                    SocieteGestionCodeAUtiliser,
                    ReseauCommercialCode,
                    PanonceauxExclusif,
                    PanonceauxAutorisees.Keys,
                    EtatVehiculeCode,
                    MarqueExclusive);
            }
        }

        /// <summary>
        /// Gets la clé d'affectation, correspond au champ AFF_CODE
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }
        }

        /// <summary>
        /// Gets le code etat véhicule, correspond au champ AFF_CODE_STATUT_VTE
        /// </summary>
        public string EtatVehiculeCode
        {
            get
            {
                return _etatVehiculeCode;
            }
        }

        /// <summary>
        /// Gets une valeur indiquant si l'affectation est exclusive sur les marques, correspond au champ AFF_IND_GROUP_EXCL
        /// </summary>
        public bool MarqueExclusive
        {
            get
            {
                return _marqueExclusive;
            }
        }

        /// <summary>
        /// Gets une valeur indiquant si l'affectation est exclusive sur les marques, correspond aux champs (AFF_IND_EXCL_CA_BMW_MINI, AFF_IND_EXCL_AUD, AFF_IND_EXCL_VW, AFF_IND_EXCL_WALYNN)
        /// </summary>
        public bool? PanonceauxExclusif
        {
            get
            {
                return _pannonceauxExclusif;
            }
        }

        /// <summary>
        /// Gets le code réseau commercial, correspond au champ AFF_CODE_TYPE_RS_CO
        /// </summary>
        public string ReseauCommercialCode
        {
            get
            {
                return _reseauCommercialCode;
            }
        }

        /// <summary>
        /// Gets les marques autorisés, correspond aux champs (AFF_GROUP_MARQ)
        /// </summary>
        public Dictionary<string, List<string>> MarquesAutorisees
        {
            get
            {
                return _marquesAutorisees;
            }
        }

        /// <summary>
        /// Gets les panonceaux autorisés, correspond aux champs (AFF_IND_PAN_xxx, AFF_IND_AG_BMW_MINI, AFF_IND_AG_AUD...)
        /// </summary>
        public Dictionary<string, List<string>> PanonceauxAutorisees
        {
            get
            {
                return _panonceauxAutorisees;
            }
        }

        /// <summary>
        /// Gets les panonceaux générique, les panonceaux choisies dans ce dico doivent rentrer dans la case "Autres"
        /// </summary>
        public Dictionary<string, List<string>> RefPanonceaux
        {
            get
            {
                return _refPanonceaux;
            }
        }

        /// <summary>
        /// Gets le code société de gestion, correspond au champ AFF_CODE_SOC_GEST
        /// </summary>
        public string SocieteGestionCodeAUtiliser
        {
            get
            {
                return _societeGestionCodeAUtiliser;
            }
        }

        /// <summary>
        /// True when every criterion set on this rule is met by the context. An empty vehicle
        /// condition or network code means no constraint on it.
        /// </summary>
        public bool EstAffectationPourContexte(DeterminationSocieteGestionContexte context)
        {
            // AFF_CODE_STATUT_VTE : Etat du vehicule client
            if (!string.IsNullOrEmpty(EtatVehiculeCode) && 
                !string.Equals(EtatVehiculeCode, context.EtatVehiculeCode))
            {
                return false;
            }

            // AFF_IND_GROUP_EXCL : indicateur signalant ce que l'affectation est exclusive sur les marques
            if (MarqueExclusive && string.IsNullOrEmpty(context.MarqueCode))
            {
                return false;
            }
            // AFF_GROUP_MARQ :  groupe de marques concernees par l'affectation
            if (!string.IsNullOrEmpty(context.MarqueCode) && MarqueExclusive && !EstMarquePossible(context.MarqueCode))
            {
                return false;
            }

            // Any rule that gets this far needs a dealer with a panel list, even when it has no
            // panel criteria.
            if (context.Apporteur == null || context.Apporteur.ListPanonceau == null)
            {
                return false;
            }

            // AFF_CODE_TYPE_RS_CO : Code type réseau commercial
            if (
                !string.IsNullOrEmpty(ReseauCommercialCode) && 
                !context.Apporteur.ListReseauValide.Any(r => EstReseau(r)))
            {
                return false;
            }

            // With no panel criteria, the rule matches once the checks above pass.
            if (PanonceauxAutorisees == null || !PanonceauxAutorisees.Any())
            {
                return true;
            }

            // Dealer panels reduced to group keys. A dealer with no panels never matches a rule
            // that has panel criteria.
            var panoAffectation = GetListCodeAffectationsApporteurs(context.Apporteur);
            if (panoAffectation == null || panoAffectation != null && !panoAffectation.Any())
            {
                return false;
            }

            // Cas où il n'y a que des panonceaux non défini par défaut
            if (PanonceauxExclusif != null && PanonceauxExclusif.HasValue)
            {
                // AFF_IND_PAN_LISTE_AUTRES : liste de panonceaux
                if (PanonceauxExclusif.Value)
                {
                    // on gere le cas où on liste les coché
                    if (PanonceauxAutorisees != null && PanonceauxAutorisees.Count == 1 && panoAffectation.Count > 1)
                    {
                        return false;
                    }

                    if (!PanonceauxAutorisees.Keys.OrderBy(p => p).SequenceEqual(panoAffectation.Keys.OrderBy(p => p)))
                    {
                        return false;
                    }
                }
                else
                {
                    // PanonceauAffectation doit contenir tous les panoAutorises,
                    if (PanonceauxAutorisees != null && !panoAffectation.Keys.ContainsAll(PanonceauxAutorisees.Keys))
                    {
                        return false;
                    }

                    // si l'apporteur contient un lapin (comparer avec marque du bien neuf) alors il doit contenir le panonceau générique
                    if (!context.Apporteur.ListPanonceau.Select(p => p.Marque.Code).Contains(context.MarqueCode))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        protected bool EstReseau(Pribenia.Telefi.Bo.ReseauCommercial.Reseau r)
        {
            return string.Compare(r.CodeReseau, this.ReseauCommercialCode) == 0;
        }

        /// <summary>
        /// Maps each dealer panel brand to the first RefPanonceaux group that contains it, or to
        /// AUTRE. Keys are added once, so two brands of the same group give one entry.
        /// </summary>
        protected Dictionary<string, string> GetListCodeAffectationsApporteurs(Concession apporteur)
        {
            Dictionary<string, string> listCodeAffectationsApporteurs = new Dictionary<string, string>();

            if (apporteur.ListPanonceau == null || !apporteur.ListPanonceau.Any())
            {
                return listCodeAffectationsApporteurs;
            }

            foreach (var marque in apporteur.ListPanonceau.Select(p => p.Marque.Code))
            {
                var key = RefPanonceaux
                                .Where(p => p.Value.Any(m => m == marque))
                                .Select(p => p.Key)
                                .FirstOrDefault();

                // Si la clé retourné n'est pas null alors nous ajoutos directement la clé.
                if (!string.IsNullOrEmpty(key) && !listCodeAffectationsApporteurs.ContainsKey(key))
                {
                    listCodeAffectationsApporteurs.Add(key, key);
                }
                else if (string.IsNullOrEmpty(key) && !listCodeAffectationsApporteurs.ContainsKey(groupeMarqueAutre))
                {
                    // Si la clé retourné est null alors la clé est un panonceanu en plus.
                    listCodeAffectationsApporteurs.Add(groupeMarqueAutre, groupeMarqueAutre);
                }
            }

            return listCodeAffectationsApporteurs;
        }

        /// <summary>
        /// True when the brand appears in any allowed brand group. The group names themselves are
        /// not checked.
        /// </summary>
        protected bool EstMarquePossible(string codeMarque)
        {
            List<string> codeMarques = new List<string>();
            foreach (List<string> listeMarques in MarquesAutorisees.Values)
            {
                codeMarques.AddRange(listeMarques);
            }

            if (codeMarques.Contains(codeMarque))
            {
                return true;
            }

            return false;
        }
    }
}
