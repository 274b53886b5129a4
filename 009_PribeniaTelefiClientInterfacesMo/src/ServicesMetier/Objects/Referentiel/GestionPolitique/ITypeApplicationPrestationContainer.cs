/*
 * Declares the container with four named entries: Bien, Caution, CoContractant and Contractant.
 * Each has a test by object or by code string, and the container adds a comparison with an
 * ETypeRoleTiers value.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITypeApplicationPrestationContainer : IRefObjectContainer<string, string, ITypeApplicationPrestation>
    {
        ITypeApplicationPrestation Bien { get; }
        ITypeApplicationPrestation Caution { get; }
        ITypeApplicationPrestation CoContractant { get; }
        ITypeApplicationPrestation Contractant { get; }
        bool EstBien(ITypeApplicationPrestation typeApplicationPrestation);
        bool EstBien(string typeApplicationPrestationCode);
        bool EstCaution(ITypeApplicationPrestation typeApplicationPrestation);
        bool EstCaution(string typeApplicationPrestationCode);
        bool EstCoContractant(ITypeApplicationPrestation typeApplicationPrestation);
        bool EstCoContractant(string typeApplicationPrestationCode);
        bool EstContractant(ITypeApplicationPrestation typeApplicationPrestation);
        bool EstContractant(string typeApplicationPrestationCode);
        /// <summary>
        /// EstEgal compares an entry directly with an ETypeRoleTiers value from Pribenia.Telefi.Bo,
        /// so callers need not first look up the matching named entry.
        /// </summary>
        bool EstEgal(ITypeApplicationPrestation typeApplicationPrestation, ETypeRoleTiers typeTiers);
    }
}
