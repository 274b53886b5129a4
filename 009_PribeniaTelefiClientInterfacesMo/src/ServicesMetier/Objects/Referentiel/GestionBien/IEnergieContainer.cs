/*
 * Declares the container of energy types. It has a named accessor for each known energy. Every
 * energy except FiltreEnergieIndifferent also has an Est check, offered both by object and by
 * code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IEnergieContainer : IRefObjectContainer<string, string, IEnergie>
    {
        /// <summary>
        /// Unlike the accessors below it, this one has no Est pair in this interface.
        /// </summary>
        IEnergie FiltreEnergieIndifferent { get; }
        IEnergie AutreEnergie { get; }
        IEnergie Electrique { get; }
        IEnergie Essence { get; }
        IEnergie Flexfuel { get; }
        IEnergie GazGPL { get; }
        IEnergie Gazole { get; }
        IEnergie HybrideDiesel { get; }
        IEnergie HybrideEssence { get; }

        bool EstAutreEnergie(IEnergie energie);

        /// <summary>
        /// The string overloads let a caller test a raw energy code without first looking up the
        /// matching IEnergie.
        /// </summary>
        bool EstAutreEnergie(string energieCode);

        bool EstElectrique(IEnergie energie);

        bool EstElectrique(string energieCode);

        bool EstEssence(IEnergie energie);

        bool EstEssence(string energieCode);

        bool EstFlexfuel(IEnergie energie);

        bool EstFlexfuel(string energieCode);

        bool EstGazGPL(IEnergie energie);

        bool EstGazGPL(string energieCode);

        bool EstGazole(IEnergie energie);

        bool EstGazole(string energieCode);

        bool EstHybrideDiesel(IEnergie energie);

        bool EstHybrideDiesel(string energieCode);

        bool EstHybrideEssence(IEnergie energie);

        bool EstHybrideEssence(string energieCode);
    }
}
