using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// City lookup; every call takes estVilleNaissance to choose between the birth-city list and
    /// the address list.
    /// </summary>
    public interface IVilleContainer
    {
        #region Methodes publiques

        /// <returns>
        /// Renvoie <c>true</c>, si le code est contenu dans les villes AVEC ou SANS le suffixe 'N','R'.
        /// </returns>
        bool ContainsCode(string code, bool estVilleNaissance);

        /// <returns>
        /// Renvoie <c>null</c>, si les villes ne sont pas chargées ou n'existe pas.
        /// </returns>
        IVille Get(string code, bool estVilleNaissance);

        /// <returns>
        /// Retourne la liste de tous les villes actives pour l'affichage dans la boite de recherche.
        /// </returns>
        IList<IVille> GetAllActiveByVilleOrCodePostal(string recherche, bool estVilleNaissance);

        /// <returns>
        /// Retourne la ville, null si erreur
        /// </returns>
        IVille GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string libelleCommune, bool estVilleNaissance);

        /// <returns>
        /// Renvoie false, si les villes ne sont pas chargées ou n'existe pas.
        /// </returns>
        bool TryGet(object code, bool estVilleNaissance, out IVille ville);
        #endregion
    }
}
