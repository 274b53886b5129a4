/*
 * Search service for Bien assets and eco-taxes, with every call scoped to a Utilisateur. One
 * RechercherBien overload takes only criteria. The other starts from a motorised-vehicle reference
 * and takes criteria as an optional argument that defaults to null.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using System.Collections.Generic;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;

    public interface IGestionnaireRechercheBien
    {
        IRechercheBienResultat RechercherBien(Utilisateur utilisateur, BienRechercheCritere critere);

        IRechercheBienResultat RechercherBien(
            Utilisateur utilisateur,
            BienVehiculeMotoriseReference bienVehiculeMotoriseReference,
            BienRechercheCritere critereRecherche = null);

        List<EcoTaxe> RechercherEcotaxe(Utilisateur utilisateur, EcotaxeRechercheCritere critere);
    }
}
