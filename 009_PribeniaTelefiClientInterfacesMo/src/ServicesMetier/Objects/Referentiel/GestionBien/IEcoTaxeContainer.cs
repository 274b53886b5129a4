using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Eco-tax rules; the checks take the Pribenia type code, not the rule id.
    /// </summary>
    public interface IEcoTaxeContainer : IRefObjectContainer<int, double, IEcoTaxe>
    {
        bool EstMalus(string codeTypePribenia);

        bool EstBonus(string codeTypePribenia);

        /// <summary>
        /// The order of words is the reverse of EstBonusOuMalus on a rule, but both ask whether the
        /// type is a bonus or a malus.
        /// </summary>
        bool EstMalusOuBonus(string codeTypePribenia);

        bool EstSuperMalus(string codeTypePribenia);
    }
}
