/*
 * Declares a guarantor as an ITiers with active, director and in-couple-with-contractant flags and
 * a relation type.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ICaution : ITiers
    {
        bool EstActive { get; set; }
        bool EstDirigeant { get; set; }
        bool EstEnCoupleAvecContractant { get; set; }
        Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ITypeRelationTiers TypeRelationTiers { get; set; }
    }
}
