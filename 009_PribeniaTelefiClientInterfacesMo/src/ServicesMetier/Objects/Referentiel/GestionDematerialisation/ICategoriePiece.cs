/*
 * Declares an int-keyed category. It has visibility flags for agence, apporteur and client, and a
 * check of visibility for a given Utilisateur. It also tests whether the category can be selected
 * when adding and whether it is linked to a tiers.
 */
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface ICategoriePiece : IRefObject<int, int, ICategoriePiece>
    {
        bool EstUniquementPourAgence { get; }
        bool EstVisiblePourAgence { get; }
        bool EstVisiblePourApporteur { get; }
        bool EstVisiblePourClient { get; }
        string Libelle { get; }
        string TypeCategorieACQ { get; }
        bool EstCategorieSelectionnableEnAjout();
        bool EstCategorieVisiblePourUtilisateur(Utilisateur utilisateur);
        bool EstLieeATiers();
    }
}
