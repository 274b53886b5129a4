/*
 * Keeps limits by usage audience: a user flagged for derogatory pricing keeps "INT" limits, any
 * other user keeps "EXT" limits, and both keep empty codes and "Tous".
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionLimites
{
    public class LimiteFiltreParTypeUtilisation : ILimiteFiltre
    {
        public IQueryable<LimiteAdapter> Filtre(IQueryable<LimiteAdapter> limites, IDemande demande)
        {
            
            IQueryable<LimiteAdapter> queryableLimite = null;
            
            // "INT" and "EXT" are matched case-sensitively while "Tous" ignores case, so a limit
            // coded "tous" is kept and one coded "int" is dropped for everyone.
            if (demande.Utilisateur.IsActif_TarificationPolPrixDerogatoire)
            {
                queryableLimite = limites.Where(l => string.IsNullOrEmpty(l.TypeUtilisationCode) ||
                                          (!string.IsNullOrEmpty(l.TypeUtilisationCode) && (l.TypeUtilisationCode == "INT" ||
                                              string.Equals(l.TypeUtilisationCode, "Tous", StringComparison.OrdinalIgnoreCase))));
            }
            else
            {
                queryableLimite = limites.Where(l => string.IsNullOrEmpty(l.TypeUtilisationCode) ||
                                          (!string.IsNullOrEmpty(l.TypeUtilisationCode) && (l.TypeUtilisationCode == "EXT" ||
                                              string.Equals(l.TypeUtilisationCode, "Tous", StringComparison.OrdinalIgnoreCase))));
            }

            return queryableLimite;
        }

        public bool PeutExecuterFiltre(IDemande demande)
        {
            // Always runs, so Filtre reads the user from every demand it is given.
            return true;
        }
    }
}
