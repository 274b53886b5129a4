/*
 * Declares the INatureBien container. It names six fixed entries and has an Est test for each
 * named entry. It adds EstImmatriculable and returns lists of active entries filtered by market.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface INatureBienContainer : IRefObjectContainer<string, string, INatureBien>
    {
        INatureBien CampingCar { get; }
        INatureBien Caravane { get; }
        INatureBien MobileHome { get; }
        INatureBien Moto { get; }
        INatureBien VehiculeTourisme { get; }
        INatureBien VehiculeUtilitaireLeger { get; }
        bool EstCampingCar(INatureBien natureBien);
        bool EstCaravane(INatureBien natureBien);
        /// <summary>
        /// EstImmatriculable has no matching named property, so the code shown does not say which
        /// entries it accepts.
        /// </summary>
        bool EstImmatriculable(INatureBien natureBien);
        bool EstMobileHome(INatureBien natureBien);
        bool EstMoto(INatureBien natureBien);
        bool EstVehiculeTourisme(INatureBien natureBien);
        bool EstVehiculeUtilitaireLeger(INatureBien natureBien);
        /// <summary>
        /// Both forms return an IList. The market can be passed as an IMarche or as its code
        /// string.
        /// </summary>
        IList<INatureBien> GetAllActive(IMarche marche);
        IList<INatureBien> GetAllActive(string marcheCode);
    }
}
