using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Représentation d'un secteur d'activité.
    /// </summary>
    public interface ISecteur : IRefObject<string, string, ISecteur>, IRegisterLocalizedData<ISecteur>
    {
        #region Property

        /// <summary>
        /// Display label of the business sector.
        /// </summary>
        string Libelle { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiers"/> est associé à ce secteur; sinon <c>false</c>.
        /// </returns>
        bool EstSecteurPourSousTypeTiers(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiersCode"/> est associé à ce secteur; sinon <c>false</c>.
        /// </returns>
        bool EstSecteurPourSousTypeTiers(string sousTypeTiersCode);
        #endregion
    }
}
