using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Employment contract, restricted to the party sub-types listed in ListCodeSousTypeTiers.
    /// </summary>
    public interface IContratTravail : IRefObject<string, string, IContratTravail>, IRegisterLocalizedData<IContratTravail>
    {
        #region Property

        /// <summary>
        /// Display label of the employment contract.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Codes of the party sub-types for which this contract may be chosen.
        /// </summary>
        IList<string> ListCodeSousTypeTiers { get; }

        /// <summary>
        /// Code SecteurActivite par défaut si le contrat de travail est renseigné
        /// </summary>
        string CodeSecteurDefaut { get; }

        /// <summary>
        /// Code Profession par défaut si le contrat de travail est renseigné
        /// </summary>
        string CodeProfessionDefaut { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiers"/> est associé à ce contrat de travail; sinon <c>false</c>.
        /// </returns>
        bool EstContratTravailPourSousTypeTiers(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// <c>true</c> si le <paramref name="sousTypeTiersCode"/> est associé à ce contrat de travail; sinon <c>false</c>.
        /// </returns>
        bool EstContratTravailPourSousTypeTiers(string sousTypeTiersCode);
        #endregion
    }
}
