/*
 * Declares the origin container with six named origins and a test for each, by object or by code.
 * It also returns a list of active origins.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IOrigineContainer : IRefObjectContainer<string, string, IOrigine>
    {
        IOrigine Autosphere { get; }
        IOrigine FranceLease { get; }
        IOrigine PlanetVO { get; }
        IOrigine PeldaDex { get; }
        IOrigine Vivacar { get; }
        IOrigine Vivafi { get; }
        bool EstAutosphere(IOrigine origine);
        bool EstAutosphere(string origineCode);
        bool EstFranceLease(IOrigine origine);
        bool EstFranceLease(string origineCode);
        bool EstPlanetVO(IOrigine origine);
        bool EstPlanetVO(string origineCode);
        bool EstPeldaDex(IOrigine origine);
        bool EstPeldaDex(string origineCode);
        bool EstVivacar(IOrigine origine);
        bool EstVivacar(string origineCode);
        bool EstVivafi(IOrigine origine);
        bool EstVivafi(string origineCode);
        /// <summary>
        /// Going by its name, this list combines activity with the EstSelectionnable flag declared
        /// on IOrigine.
        /// </summary>
        IList<IOrigine> GetAllActiveSelectionnable();
    }
}
