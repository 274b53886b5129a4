/*
 * Container of IDevise entries that exposes the euro entry and two EstEuro checks, one taking a
 * currency object and one taking its code.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IDeviseContainer : Pribenia.Telefi.Client.Infrastructure.RefObjects.IRefObjectContainer<string, string, IDevise>
    {
        IDevise Euro { get; }

        bool EstEuro(IDevise devise);

        bool EstEuro(string deviseCode);
    }
}
