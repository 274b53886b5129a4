/*
 * Holds a birthplace as a country, a typed postal code and town name, and a reference town, all
 * settable. BeneficiaireEffectifPersonnePhysiqueLocal creates one empty in its constructor.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Lieu de naissance d'une personne.
    /// </summary>
    public class LieuNaissanceLocal : ILieuNaissance
    {
        public IPays Pays { get; set; }

        public string CodePostalSaisi { get; set; }

        public string VilleSaisie { get; set; }

        public IVille Ville { get; set; }
    }
}
