using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Party sub-type reference data; property names are upper case, while the Est tests use Pascal
    /// case.
    /// </summary>
    public interface ISousTypeTiersContainer : IRefObjectContainer<string, string, ISousTypeTiers>
    {
        #region Property

        /// <summary>
        /// Craftsman sub-type, tested by EstArtisan.
        /// </summary>
        ISousTypeTiers ARTISAN { get; }

        ISousTypeTiers ENTREPRISE_PRIVEE { get; }

        ISousTypeTiers ENTREPRISE_PUBLIQUE { get; }

        /// <summary>
        /// Private-individual sub-type, tested by EstParticulier.
        /// </summary>
        ISousTypeTiers PARTICULIER { get; }

        ISousTypeTiers PROFESSION_LIBERALE { get; }

        #endregion


        #region Methodes publiques


        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond au sous type tiers "Artisan".
        /// </returns>
        bool EstArtisan(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond au sous type tiers "Artisan".
        /// </returns>
        bool EstArtisan(string sousTypeTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond à une entreprise.
        /// </returns>
        bool EstEntreprise(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond à une entreprise.
        /// </returns>
        bool EstEntreprise(string sousTypeTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond au sous type tiers "Entreprise privée".
        /// </returns>
        bool EstEntreprisePrivee(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond au sous type tiers "Entreprise privée".
        /// </returns>
        bool EstEntreprisePrivee(string sousTypeTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond au sous type tiers "Entreprise publique".
        /// </returns>
        bool EstEntreprisePublique(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond au sous type tiers "Entreprise publique".
        /// </returns>
        bool EstEntreprisePublique(string sousTypeTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond au sous type tiers "Particulier".
        /// </returns>
        bool EstParticulier(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond au sous type tiers "Particulier".
        /// </returns>
        bool EstParticulier(string sousTypeTiersCode);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiers"/> correspond au sous type tiers "Profession libérale".
        /// </returns>
        bool EstProfessionLiberale(ISousTypeTiers sousTypeTiers);

        /// <returns>
        /// Renvoie <c>true</c> si le <paramref name="sousTypeTiersCode"/> correspond au sous type tiers "Profession libérale".
        /// </returns>
        bool EstProfessionLiberale(string sousTypeTiersCode);
        #endregion
    }
}
