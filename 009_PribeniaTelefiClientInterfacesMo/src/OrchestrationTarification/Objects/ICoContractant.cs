/*
 * Declares a co-contractant as an ITiers with the same four extra members as ICaution, though the
 * two interfaces are unrelated types.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ICoContractant : ITiers
    {
        bool EstActive { get; set; }
        bool EstDirigeant { get; set; }
        bool EstEnCoupleAvecContractant { get; set; }
        ITypeRelationTiers TypeRelationTiers { get; set; }
    }
}
