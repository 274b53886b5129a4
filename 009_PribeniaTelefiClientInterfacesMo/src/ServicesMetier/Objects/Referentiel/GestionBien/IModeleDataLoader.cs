/*
 * Declares the loading of Modele business objects. Lists come by brand and range codes or by
 * search filter, each with a culture. Single detailed models come by model code or by Argus search
 * criteria.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Bo.Biens;
using System.Collections.Generic;
using System.Globalization;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IModeleDataLoader
    {
        List<Modele> ReferentielGetAllModele(CultureInfo cultureInfo, string marqueCode, string gammeCode);

        List<Modele> ReferentielGetAllModele(CultureInfo cultureInfo, IFiltreRechercheModele filtreRechercheModele);

        Modele ReferentielGetModeleDetail(int modeleCode);

        Modele ReferentielGetModeleArgusDetail(InformationModeleBienCritere critereRecherche);
    }
}
