using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Container of the ITypeCharge entries of the reference data.
    /// </summary>
    public interface ITypeChargeContainer : IRefObjectContainer<string, string, ITypeCharge>
    {
    }
}
