using System;
using System.Collections.Generic;

using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services
{
    /// <summary>
    /// Holds one deal search: the criteria used and the TarifList rows found.
    /// </summary>
    public class ResultatRechercheAffaires
    {
        private readonly CritereRechercheAffaires _critereRechercheAffaires;
        private readonly List<TarifList> _resultat;

        public ResultatRechercheAffaires(CritereRechercheAffaires critereRechercheAffaires, List<TarifList> resultat)
        {
            // The criteria are required, because a result is always tied to the search that
            // produced it.
            if (critereRechercheAffaires == null)
            {
                throw new ArgumentNullException("critereRechercheAffaires");
            }

            _critereRechercheAffaires = critereRechercheAffaires;
            // A null result list becomes an empty list, so Resultat is never null and AResultat
            // can read Count without a check.
            _resultat = resultat ?? new List<TarifList>();
        }

        /// <summary>
        /// Retourne le critère de recherche utilisé pour effectuer la recherche
        /// </summary>
        public CritereRechercheAffaires CritereRechercheAffaires
        {
            get { return _critereRechercheAffaires; }
        }

        /// <summary>
        /// Retourne le résultat de la recherche effectuée avec les critères
        /// </summary>
        public List<TarifList> Resultat
        {
            get { return _resultat; }
        }

        /// <summary>
        /// Retourne vrai si le résultat de la recherche était non vide
        /// </summary>
        public bool AResultat
        {
            // This is false both for an empty search and for a null list passed to the
            // constructor.
            get { return Resultat.Count > 0; }
        }
    }
}
