/*
 * Holds a third party's postal address as plain settable data implementing IAdresse, with one
 * computed check, EstVide, telling whether anything has been entered.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Adresse d'un tiers (nom de classe tel que l'écrit TiersLocal).
    /// </summary>
    public class Adressse : IAdresse
    {
        public string Adresse1 { get; set; }

        public string CodePostalSaisi { get; set; }

        public string ComplementAdresse { get; set; }

        /// <summary>
        /// Vrai tant qu'aucune donnée de l'adresse n'est renseignée.
        /// </summary>
        public bool EstVide
        {
            get
            {
                // True only when all six strings are null or empty and Pays, PaysResidenceFiscale
                // and Ville are null. A whitespace string such as " " counts as filled, because
                // IsNullOrEmpty does not trim. A new property left out of this test would not stop
                // an address from reading as empty.
                return string.IsNullOrEmpty(Adresse1) && string.IsNullOrEmpty(CodePostalSaisi) && string.IsNullOrEmpty(ComplementAdresse)
                       && string.IsNullOrEmpty(NumeroRue) && string.IsNullOrEmpty(VilleSaisie) && string.IsNullOrEmpty(BureauDistributeur)
                       && Pays == null && PaysResidenceFiscale == null && Ville == null;
            }
        }

        public string NumeroRue { get; set; }

        public IPays Pays { get; set; }

        public IPays PaysResidenceFiscale { get; set; }

        public IVille Ville { get; set; }

        public string VilleSaisie { get; set; }

        public string BureauDistributeur { get; set; }
    }
}
