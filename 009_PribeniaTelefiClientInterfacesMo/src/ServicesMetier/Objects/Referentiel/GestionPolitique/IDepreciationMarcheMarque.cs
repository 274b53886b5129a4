/*
 * Declares an entry like IDepreciationMarche that is also bound to a MarqueCode. It has tests
 * against the market and against the brand, each taking either a code or an IMarche or IMarque.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IDepreciationMarcheMarque : IRefObject<string, double?, IDepreciationMarcheMarque>
    {
        int? Duree { get; }
        string MarcheCode { get; }
        string MarqueCode { get; }
        bool EstDepreciationPourMarche(string marcheCode);
        bool EstDepreciationPourMarche(IMarche marche);
        bool EstDepreciationPourMarque(string marqueCode);
        bool EstDepreciationPourMarque(IMarque marque);
    }
}
