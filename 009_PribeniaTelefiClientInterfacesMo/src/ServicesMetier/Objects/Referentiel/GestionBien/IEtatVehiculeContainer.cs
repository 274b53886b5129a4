/*
 * Declares the container of vehicle conditions. It exposes the new and used states as accessors
 * and offers checks by object or by code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IEtatVehiculeContainer : IRefObjectContainer<string, string, IEtatVehicule>
    {
        IEtatVehicule Neuf { get; }
        IEtatVehicule Occassion { get; }

        bool EstNeuf(IEtatVehicule etatVehicule);

        bool EstNeuf(string etatVehiculeCode);

        bool EstOccassion(IEtatVehicule etatVehicule);

        bool EstOccassion(string etatVehiculeCode);
    }
}
