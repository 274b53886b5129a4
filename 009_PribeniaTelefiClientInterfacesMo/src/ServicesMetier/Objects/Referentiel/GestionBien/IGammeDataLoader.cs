/*
 * Declares the loading of Gamme business objects, either by range code or by culture plus model
 * search filter, each returning a List.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System.Collections.Generic;
using System.Globalization;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IGammeDataLoader
    {
        List<Gamme> ReferentielGetAllGamme(string gammeCode);

        List<Gamme> ReferentielGetAllGamme(CultureInfo currentCultureInfo, IFiltreRechercheModele filtreRechercheModele);
    }
}
