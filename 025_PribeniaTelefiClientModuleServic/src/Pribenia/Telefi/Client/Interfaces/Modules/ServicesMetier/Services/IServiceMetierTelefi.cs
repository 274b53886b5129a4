/*
 * Declares the client contract for two groups of remote operations: portfolio actions on tariffs,
 * carried out for a given Utilisateur, and reads of reference lists. Portfolio members take the
 * acting user first, while reference members take only lookup codes or a CultureInfo, which the
 * implementation passes to its store-key builder and, for some lists, to the server request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    public interface IServiceMetierTelefi
    {
        /// <summary>
        /// Reassigns all tariffs in the list to the manager with the given login in one call; the
        /// implementation sends only their Id values.
        /// </summary>
        void PorteFeuilleModifierGestionnaire(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string loginNouveauGestionnaire);

        /// <summary>
        /// Same batch shape as the previous member, but sets the managing service code instead of a
        /// manager login.
        /// </summary>
        void PorteFeuilleModifierServiceGestion(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string serviceCode);

        void PorteFeuillePasserSansSuite(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        void PorteFeuilleReactiver(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant);

        List<TarifList> PorteFeuilleRechercherAnterioriteTiersGestionnaire(Utilisateur utilisateur, String contractant);

        UtilisateurRechercheResultat PorteFeuilleRechercherUtilisateur(Utilisateur utilisateur, UtilisateurRechercheCritere rechercheCritere);

        Note PorteFeuilleSaveNote(Utilisateur utilisateur, Note note);

        /// <summary>
        /// The first parameter is the user whose credentials are sent; the tariff id and flag go to
        /// the server, and its boolean reply is returned unchanged.
        /// </summary>
        bool PorteFeuilleTarificationEnCoursDeModif(Utilisateur tarifEnCoursDeModifUtilisateur, long idTarif, bool tarifEnCoursDeModif);

        /// <summary>
        /// Bank lookup needs both the bank code and the branch code, with no credentials or
        /// culture.
        /// </summary>
        Banque ReferentielFindBanque(string codeBanque, string codeGuichet);

        /// <summary>
        /// The implementation replaces a null LibelleBanque on the returned BIC with an empty
        /// string, as it does for the lookup by bank code below.
        /// </summary>
        BIC ReferentielFindBIC(string code);

        BIC ReferentielFindBicFromCodeBanque(string codeBanque);

        List<Bo.ReseauCommercial.Agence> ReferentielGetAllAgence(CultureInfo cultureInfo);

        List<BIC> ReferentielGetAllBanquesCourantes(CultureInfo cultureInfo);

        List<Bo.ReseauCommercial.Campagne> ReferentielGetAllCampagne(CultureInfo cultureInfo);

        List<Bo.ReseauCommercial.Canal> ReferentielGetAllCanal(CultureInfo cultureInfo);

        List<Bo.ReseauCommercial.CategorieAffaire> ReferentielGetAllCategorieAffaire(CultureInfo cultureInfo);

        List<Civilite> ReferentielGetAllCivilite(CultureInfo cultureInfo);

        List<CodeApe> ReferentielGetAllCodeAPE(CultureInfo cultureInfo);

        List<CodeBanque> ReferentielGetAllCodeBanque(CultureInfo cultureInfo);

        List<ContratTravail> ReferentielGetAllContratTravail(CultureInfo cultureInfo);

        /// <summary>
        /// The only reference member with no culture parameter: it builds the available cultures
        /// from the server's language codes.
        /// </summary>
        List<CultureInfo> ReferentielGetAllCultureInfo();

        List<Bo.Biens.DepreciationMarche> ReferentielGetAllDepreciationMarche(CultureInfo cultureInfo);

        List<Bo.Biens.DepreciationMarcheMarque> ReferentielGetAllDepreciationMarcheMarque(CultureInfo cultureInfo);

        List<Bo.ReseauCommercial.DescriptifCampagne> ReferentielGetAllDescriptifCampagne(CultureInfo cultureInfo);

        List<Bo.Biens.EcoTaxe> ReferentielGetAllEcoTaxe(CultureInfo cultureInfo);

        List<Bo.Biens.Energie> ReferentielGetAllEnergie(CultureInfo cultureInfo);

        List<Erreur> ReferentielGetAllErreur(CultureInfo cultureInfo);

        List<Bo.Biens.EtatBien> ReferentielGetAllEtatBien(CultureInfo cultureInfo);

        List<Bo.Tarification.Evenement> ReferentielGetAllEvenement(CultureInfo cultureInfo);

        List<Bo.PolPresta.ExceptionLA11SansEntretien> ReferentielGetAllExceptionLA11SansEntretien(CultureInfo cultureInfo);

        List<Bo.ReseauCommercial.Extranet> ReferentielGetAllExtranet(CultureInfo cultureInfo);

        List<FormeJuridique> ReferentielGetAllFormeJuridique(CultureInfo cultureInfo);

        List<Bo.PolPrix.FraisGage> ReferentielGetAllFraisGage(CultureInfo cultureInfo);
    }
}
