/*
 * Describes one housing-situation entry, a string-typed reference object with localizable data and
 * a Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    public interface ISituationImmobiliere : IRefObject<string, string, ISituationImmobiliere>, IRegisterLocalizedData<ISituationImmobiliere>
    {
        string Libelle { get; }
    }
}
