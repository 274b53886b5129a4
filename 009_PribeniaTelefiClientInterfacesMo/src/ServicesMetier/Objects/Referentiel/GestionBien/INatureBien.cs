/*
 * Declares a reference object whose first two type arguments are string. It exposes a Libelle and
 * tests whether it belongs to a given market or to motorised vehicles.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface INatureBien : IRefObject<string, string, INatureBien>
    {
        string Libelle { get; }
        bool EstNatureBienPourMarche(string marcheCode);
        bool EstNatureBienPourMarche(IMarche marche);
        bool EstNatureBienPourVehiculeMotorise();
    }
}
