/*
 * Declares an address holding both free-typed values (CodePostalSaisi, VilleSaisie) and
 * referential ones (IPays, IVille), with a tax residence country kept apart from the address
 * country.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IAdresse
    {
        string Adresse1 { get; set; }
        string CodePostalSaisi { get; set; }
        string ComplementAdresse { get; set; }
        /// <summary>
        /// Get-only, so emptiness is computed by the implementation, not set by callers.
        /// </summary>
        bool EstVide { get; }
        string NumeroRue { get; set; }
        IPays Pays { get; set; }
        IPays PaysResidenceFiscale { get; set; }
        IVille Ville { get; set; }
        string VilleSaisie { get; set; }
		string BureauDistributeur { get; set; }
	}
}
