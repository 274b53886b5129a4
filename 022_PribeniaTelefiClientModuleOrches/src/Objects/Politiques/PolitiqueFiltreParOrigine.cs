namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects.Politiques
{
    using System.Linq;
    using Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Filtrage;

    /// <summary>
    /// Description résumée de PolitiqueFiltreParOrigine
    /// </summary>
    public class PolitiqueFiltreParOrigine : IPolitiqueFiltre
    {
        #region Passage de la gestion des politiques en exclusif

        /// <summary>
        /// Indique si on prend en compte ou pas l'origine des affaires dans le calcul du tarif.
        /// </summary>
        private readonly bool OrigineForcee;

        #endregion

        #region Prise en compte du device

        /// <summary>
        /// Constructeur pour la politique de filtre par origine.
        /// </summary>
        /// <version>7.2</version>
        public PolitiqueFiltreParOrigine()
            : this(false)
        {
        }

        /// <summary>
        /// Constructeur pour la politique de filtre par origine
        /// </summary>
        /// <param name="origineForcee"></param>
        /// <version>7.2</version>
        public PolitiqueFiltreParOrigine(bool origineForcee)
        {
            // In forced mode, a policy must explicitly list the request's origin. Otherwise, a
            // policy with no origins applies to every origin.
            OrigineForcee = origineForcee;
        }

        /// <summary>
        /// Filtre les politiques par origine.
        /// </summary>
        /// <param name="demande">La demande à filtrer</param>
        /// <param name="politiques">Le querable de politiques sur lequel effectué le filtre</param>
        /// <returns>Le querable résultant du filtrage</returns>
        /// <version>7.2</version>
        public IQueryable<IPolitique> Filtre(IDemande demande, IQueryable<IPolitique> politiques)
        {
            // The code stays empty when there is no request or no channel. In that case a policy
            // matches only through an entry whose code equals that empty value, or by having no
            // origin list in non-forced mode.
            string code = string.Empty;
            if (this.PeutExecuterFiltre(demande))
            {
                code = demande.Canal.OrigineCode;
            }

            #region Passage de la gestion des politiques en exclusif
            // The mode is fixed when the filter is built and decides which predicate is placed in
            // the query.
            if (OrigineForcee)
            {
                return politiques
                    .Where(p => FiltreAvecOrigineForcee(p, code));
            }
            else
            {
                return politiques
                    .Where(p => FiltreAvecOrigineNonForcee(p, code));
            }
            #endregion
        }

        /// <summary>
        /// Retourne <c>true</c> si la politique de filtre peut executer le filtrage.
        /// </summary>
        /// <param name="demande">La demande à filtrer</param>
        /// <returns><c>true</c> si le filtre peut être exécuté</returns>
        /// <version>7.2</version>
        public bool PeutExecuterFiltre(IDemande demande)
        {
            return (demande != null) && (demande.Canal != null);
        }

        #endregion Prise en compte du device

        #region Passage de la gestion des politiques en exclusif

        /// <summary>
        /// Filtre sur l'origine de la demande.
        /// </summary>
        /// <param name="p">Politique à filtrer</param>
        /// <param name="origineCode">Origine de la demande</param>
        /// <returns><code>true</code> si la politique correspond à la demande en cours</returns>
        /// <version>7.2</version>
        /// <remarks>
        ///     L'origine des politiques commencent à être gérée en exclusif.
        /// </remarks>
        private bool FiltreAvecOrigineForcee(IPolitique p, string origineCode)
        {
            // A null or empty origin list excludes the policy. Null entries are skipped. Codes are
            // compared ordinally and with case.
            return p.ListOrigine != null
                && p.ListOrigine.Count > 0
                && p.ListOrigine.Any(s => s != null && string.Equals(s.Code, origineCode));
        }

        /// <summary>
        /// Filtre sur l'origine de la demande.
        /// </summary>
        /// <param name="p">Politique à filtrer</param>
        /// <param name="origineCode">Origine de la demande</param>
        /// <returns><code>true</code> si la politique correspond à la demande en cours</returns>
        /// <version>7.2</version>
        /// <remarks>
        ///     L'origine des politiques sont déjà en exclusif.
        /// </remarks>
        private bool FiltreAvecOrigineNonForcee(IPolitique p, string origineCode)
        {
            // A null or empty origin list lets the policy through for any origin. A non-empty list
            // needs an exact, case-sensitive match.
            return p.ListOrigine == null
                || p.ListOrigine.Count == 0
                || p.ListOrigine.Any(s => s != null && string.Equals(s.Code, origineCode));
        }

        #endregion
    }
}
