/*
 * Declares the container of beneficial-owner sources. It adds three named source entries as
 * getter-only properties and, unlike several sibling containers, declares no Est tests.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Uses the same string, string type arguments as IBeneficiaireEffectifSource.
    /// </summary>
    public interface IBeneficiaireEffectifSourceContainer : IRefObjectContainer<string, string, IBeneficiaireEffectifSource>
    {
        #region Property

        /// <summary>
        /// Client
        /// </summary>
        IBeneficiaireEffectifSource Client { get; }

        /// <summary>
        /// Ellisphere
        /// </summary>
        IBeneficiaireEffectifSource Ellisphere { get; }

        /// <summary>
        /// Gestionnaire
        /// </summary>
        IBeneficiaireEffectifSource Gestionnaire { get; }
        #endregion
    }
}
