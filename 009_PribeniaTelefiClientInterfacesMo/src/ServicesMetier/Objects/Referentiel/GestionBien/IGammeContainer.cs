/*
 * Declares range lookups in which every method receives an IFiltreRechercheModele alongside the
 * code, unlike the plain reference containers.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IGammeContainer
    {
        IGamme Get(IFiltreRechercheModele filtreRechercheModele, string code);

        IList<IGamme> GetAllActive(IFiltreRechercheModele filtreRechercheModele);

        /// <summary>
        /// TryGet takes the code as object, whereas Get takes a string.
        /// </summary>
        bool TryGet(IFiltreRechercheModele filtreRechercheModele, object code, out IGamme gamme);
    }
}
