/*
 * Declares a loader that returns Bo.Localisation.Ville objects: a List for a search text, and a
 * single city for a postal code, INSEE code and name.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface IVilleDataLoader
    {
        #region Methodes publiques

        List<Bo.Localisation.Ville> ReferentielGetAllVille(string recherche, bool estVilleNaissance);

        Bo.Localisation.Ville ReferentielGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville);
        #endregion
    }
}
