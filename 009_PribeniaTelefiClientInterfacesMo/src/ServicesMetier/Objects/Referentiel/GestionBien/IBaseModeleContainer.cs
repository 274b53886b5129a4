using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// The model sources: standard, France Lease, Argus and CYSATIX, each with a check by object or by
    /// code.
    /// </summary>
    public interface IBaseModeleContainer : IRefObjectContainer<string, string, IBaseModele>
    {
        IBaseModele BaseModeleStandard { get; }

        IBaseModele BaseModeleFranceLease { get; }

        IBaseModele BaseModeleArgus { get; }

        IBaseModele BaseModeleCYSATIX { get; }

        /// <summary>
        /// The string overloads take the source code, so a stored code can be tested without
        /// loading the entry.
        /// </summary>
        bool EstStandard(IBaseModele baseModele);

        bool EstStandard(string baseModeleCode);

        bool EstCYSATIX(IBaseModele baseModele);

        bool EstCYSATIX(string baseModeleCode);

        bool EstFranceLease(IBaseModele baseModele);

        bool EstFranceLease(string baseModeleCode);

        bool EstArgus(IBaseModele baseModele);

        bool EstArgus(string baseModeleCode);
    }
}
