/*
 * Declares a string-keyed price-policy filter type whose only added member is its Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITypeFiltrePolitiquePrix : IRefObject<string, string, ITypeFiltrePolitiquePrix>
    {
        string Libelle { get; }
    }
}
