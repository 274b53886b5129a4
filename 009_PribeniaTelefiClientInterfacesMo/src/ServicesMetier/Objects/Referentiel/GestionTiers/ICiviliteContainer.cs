using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Civility reference data; every Est test has both a code overload and a reference-object
    /// overload, and the two must give the same answer.
    /// </summary>
    public interface ICiviliteContainer : IRefObjectContainer<string, string, ICivilite>
    {
        #region Property
        /// <summary>
        /// Madame.
        /// </summary>
        ICivilite Madame { get; }

        /// <summary>
        /// Mademoiselle.
        /// </summary>
        ICivilite Mademoiselle { get; }

        /// <summary>
        /// Monsieur.
        /// </summary>
        ICivilite Monsieur { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="civiliteCode"/> est à <c>Madame</c>.
        /// </returns>
        bool EstMadame(string civiliteCode);

        /// <returns>
        /// <c>True</c>, si <paramref name="civilite"/> est à <c>Madame</c>.
        /// </returns>
        bool EstMadame(ICivilite civilite);

        /// <returns>
        /// <c>True</c>, si <paramref name="civiliteCode"/> est à <c>Mademoiselle</c>.
        /// </returns>
        bool EstMademoiselle(string civiliteCode);

        /// <returns>
        /// <c>True</c>, si <paramref name="civilite"/> est à <c>Mademoiselle</c>.
        /// </returns>
        bool EstMademoiselle(ICivilite civilite);

        /// <returns>
        /// <c>True</c>, si <paramref name="civilite"/> est à <c>Monsieur</c>.
        /// </returns>
        bool EstMonsieur(ICivilite civilite);

        /// <returns>
        /// <c>True</c>, si <paramref name="civiliteCode"/> est à <c>Monsieur</c>.
        /// </returns>
        bool EstMonsieur(string civiliteCode);

        #endregion
    }
}
