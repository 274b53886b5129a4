/*
 * Declares the OrigineApport container with one named entry, exposed under the property name
 * Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IOrigineApportContainer : IRefObjectContainer<string, string, IOrigineApport>
    {
        IOrigineApport Libelle { get; }
    }
}
