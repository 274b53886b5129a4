using System.Diagnostics.CodeAnalysis;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Family-situation reference data, with one test per well-known situation.
    /// </summary>
    public interface ISituationFamilialeContainer : IRefObjectContainer<string, string, ISituationFamiliale>
    {
        #region Property

        /// <summary>
        /// Single status.
        /// </summary>
        ISituationFamiliale Celibataire { get; }

        /// <summary>
        /// Cohabiting status.
        /// </summary>
        ISituationFamiliale Concubin { get; }

        ISituationFamiliale Divorce { get; }

        ISituationFamiliale Marie { get; }

        ISituationFamiliale Separe { get; }

        ISituationFamiliale Veuf { get; }

        #endregion


        #region Methodes publiques

        /// <summary>
        /// Tells whether the situation implies a partner; which situations count is decided by the
        /// implementation.
        /// </summary>
        bool AConjoint(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Célibataire</c>.
        /// </returns>
        bool EstCelibataire(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Célibataire</c>.
        /// </returns>
        bool EstCelibataire(string situationFamilialeCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Concubin</c>.
        /// </returns>
        bool EstConcubin(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Concubin</c>.
        /// </returns>
        bool EstConcubin(string situationFamilialeCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Divorcé</c>.
        /// </returns>
        bool EstDivorce(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Divorcé</c>.
        /// </returns>
        bool EstDivorce(string situationFamilialeCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Marié</c>.
        /// </returns>
        bool EstMarie(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Marié</c>.
        /// </returns>
        bool EstMarie(string situationFamilialeCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Séparé</c>.
        /// </returns>
        bool EstSepare(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Séparé</c>.
        /// </returns>
        bool EstSepare(string situationFamilialeCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamiliale"/> est à <c>Veuf</c>.
        /// </returns>
        bool EstVeuf(ISituationFamiliale situationFamiliale);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationFamilialeCode"/> est à <c>Veuf</c>.
        /// </returns>
        bool EstVeuf(string situationFamilialeCode);

        #endregion
    }
}
