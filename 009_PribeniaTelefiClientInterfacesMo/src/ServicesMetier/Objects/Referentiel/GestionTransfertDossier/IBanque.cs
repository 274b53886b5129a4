/*
 * Read-only bank branch reference entry: a string-typed IRefObject with a label, a CodeGuichet,
 * and postal address parts (two address lines, street number, postcode, city and country code).
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
    public interface IBanque : IRefObject<string, string, IBanque>
    {
        string Adresse1 { get; }

        string Adresse2 { get; }

        string CodeGuichet { get; }

        string CodePays { get; }

        string CodePostal { get; }

        string Libelle { get; }

        string NumeroRue { get; }

        string Ville { get; }
    }
}
