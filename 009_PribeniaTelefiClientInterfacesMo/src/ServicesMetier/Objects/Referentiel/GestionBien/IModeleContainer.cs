/*
 * Declares model lookups scoped by an IFiltreRechercheModele. Get and GetDetail are separate
 * paths. The Try variants report success through a bool and hand the model back through an out
 * parameter.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Bo.Biens;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IModeleContainer
    {
        /// <summary>
        /// Takes brand, range and model together, either as codes or as reference objects.
        /// </summary>
        bool EstModeleNonTrouver(string marqueCode, string gammeCode, int code);

        bool EstModeleNonTrouver(IMarque marque, IGamme gamme, IModele modele);

        IModele Get(IFiltreRechercheModele filtreRechercheModele, int code);

        IModele GetDetail(IFiltreRechercheModele filtreRechercheModele, int code);

        IList<IModele> GetAllActive(IFiltreRechercheModele filtreRechercheModele);

        bool TryGet(IFiltreRechercheModele filtreRechercheModele, object code, out IModele modele);

        bool TryGetDetail(InformationModeleBienCritere critereRecherche, out IModele modele);
    }
}
