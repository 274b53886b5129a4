using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Rate-type reference data; each test is offered both by code string and by reference object.
    /// </summary>
    public interface ITypeTauxContainer : IRefObjectContainer<string, int, ITypeTaux>
    {
        #region Property
        /// <summary>
        /// TAEG.
        /// </summary>
        ITypeTaux TAEG { get; }

        /// <summary>
        /// TEG.
        /// </summary>
        ITypeTaux TEG { get; }

        /// <summary>
        /// Taux interne de crédit d'achat.
        /// </summary>
        ITypeTaux TICA { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTauxCode"/> est à <c>TAEG</c>.
        /// </returns>
        bool EstTAEG(string typeTauxCode);

        /// <summary>
        /// Permet de savoir si le typeTaux est un TAEG.
        /// </summary>
        bool EstTAEG(ITypeTaux typeTaux);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTauxCode"/> est à <c>TEG</c>.
        /// </returns>
        bool EstTEG(string typeTauxCode);

        /// <summary>
        /// Permet de savoir si le typeTaux est un TEG.
        /// </summary>
        bool EstTEG(ITypeTaux typeTaux);

        /// <returns>
        /// <c>true</c>, si <paramref name="typeTauxCode"/> est à <c>TICA</c>.
        /// </returns>
        bool EstTICA(string typeTauxCode);

        /// <summary>
        /// Permet de savoir si le typeTaux est un TICA.
        /// </summary>
        bool EstTICA(ITypeTaux typeTaux);
        #endregion
    }
}
