using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Reference data of purchase-option types, with well-known entries exposed as properties.
    /// </summary>
    public interface ITypeOptionAchatContainer : IRefObjectContainer<string, string, ITypeOptionAchat>
    {
        #region Property

        /// <summary>
        /// Montant.
        /// </summary>
        ITypeOptionAchat Montant { get; }

        /// <summary>
        /// Purchase option expressed as a percentage rather than as a fixed amount.
        /// </summary>
        ITypeOptionAchat Pourcentage { get; }
        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="typeOptionAchat"/> est à <c>Montant</c>.
        /// </returns>
        bool EstMontant(ITypeOptionAchat typeOptionAchat);

        /// <returns>
        ///  <c>true</c>, si <paramref name="typeOptionAchat"/> est à <c>Pourcentage</c>.
        /// </returns>
        bool EstPourcentage(ITypeOptionAchat typeOptionAchat);

        /// <summary>
        /// Returns the type that follows the given one, used to step between Montant and
        /// Pourcentage.
        /// </summary>
        ITypeOptionAchat GetTypeOptionAchatSuivante(ITypeOptionAchat typeOptionAchat);

        #endregion
    }
}
