/*
 * Declares a string-keyed network with a Libelle and an EstDefaut flag. It carries market, brand
 * and charter codes.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IReseau : IRefObject<string, string, IReseau>
    {
        bool EstDefaut { get; }
        string Libelle { get; }
        string MarcheCode { get; }
        string MarqueCode { get; }
        string SocieteGestionCharteCode { get; }
    }
}
