/*
 * Declares a string-keyed entry whose second type argument is a nullable double. It has an
 * optional int Duree, a MarcheCode, and tests that match it against a market.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IDepreciationMarche : IRefObject<string, double?, IDepreciationMarche>
    {
        int? Duree { get; }
        string MarcheCode { get; }
        bool EstDepreciationPourMarche(string marcheCode);
        bool EstDepreciationPourMarche(IMarche marche);
    }
}
