/*
 * Declares the event container, adding a parameterless Get that returns one event and a
 * list-returning GetAllUsageLibre.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IEvenementContainer : IRefObjectContainer<string, string, IEvenement>
    {
        IEvenement Get();

        IList<IEvenement> GetAllUsageLibre();
    }
}
