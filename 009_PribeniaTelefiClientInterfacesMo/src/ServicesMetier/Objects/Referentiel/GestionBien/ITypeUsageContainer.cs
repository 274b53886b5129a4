/*
 * Declares the ITypeUsage container with two named entries, Prive and Professionnel. Each can be
 * tested from an ITypeUsage or from a code string.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface ITypeUsageContainer : IRefObjectContainer<string, string, ITypeUsage>
    {
        ITypeUsage Prive { get; }
        ITypeUsage Professionnel { get; }
        bool EstPrive(ITypeUsage typeUsage);
        bool EstPrive(string typeUsageCode);
        bool EstProfessionnel(ITypeUsage typeUsage);
        bool EstProfessionnel(string typeUsageCode);
    }
}
