/*
 * Declares document management operations keyed by a tariff identifier: starting the screen,
 * checking contract documents, asking for and validating archiving, building tool URLs and opening
 * delivery bundles or traceability sheets. DemarreGestionDoc has three overloads, each adding one
 * argument: a GestionDocNavigationItem, then an openControle flag. Checks and archiving return
 * result objects, while URL lookups return strings.
 */
using System;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services
{
    public interface IGestionDocContext
    {
        bool ADetecteOutilTherefore();

        void CreerRenouvelerAccesClient(TarifIdentifiant tarifIdentifiant);

        void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Recuperation du résultat du contrôle pièce contractuel du Front Office
        /// Utilisé sur le Back Office pour la création du vivacontact
        /// </summary>
        void InitResultatControleContrat(ResultatControleContrat resultatControleContrat);

        /// <summary>
        /// Adds the section to open; the shorter overload gives none.
        /// </summary>
        void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant, GestionDocNavigationItem navigationItem);

        void DemarreGestionDoc(TarifIdentifiant tarifIdentifiant, GestionDocNavigationItem navigationItem, Boolean openControle);

        ResultatControleContrat DemanderArchivage(TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Five flags, each selecting whether one related part is included with the returned
        /// dossier.
        /// </summary>
        DossierDematTelefi ObtenirDossierDematPourTarificationEnCours( Boolean inclusGestionDocCategories, Boolean inclusFilDiscussion, Boolean inclusNotificationApporteur, Boolean inclusNotificationClient, Boolean inclusArchivageMotifsRejet );

        /// <summary>
        /// Returns the URL as its result and extra text through the out message, so one call can
        /// yield both.
        /// </summary>
        String ObtenirUrlOutilVivaContact( TarifIdentifiant tarifIdentifiant, out String message );

        String ObtenirUrlDau( Int64 idTarif );

        /// <summary>
        /// Takes the traceability sheet as raw bytes instead of a tariff identifier, unlike the
        /// other open methods.
        /// </summary>
        void OuvrirFicheTracabilite(byte[] buffer);

        void OuvrirLiasseLivraison(TarifIdentifiant tarifIdentifiant);

        void OuvrirOutilTherefore(TarifIdentifiant tarifIdentifiant);

        /// <summary>
        /// Takes a BrowserInfo and a URL string, so it can be fed the result of
        /// ObtenirUrlOutilVivaContact.
        /// </summary>
        void OuvrirOutilVivaContact( BrowserInfo browserInfo, String url );

        /// <summary>
        /// The bool tells the check whether it is run from the portfolio.
        /// </summary>
        ResultatControleContrat ControlerPiecesContractuelles(TarifIdentifiant tarifIdentifiant, bool isFromPortefeuille);

        /// <summary>
        /// isValid carries the caller's accept or reject decision for the archiving.
        /// </summary>
        ResultatValidationArchivage ValiderArchivage(TarifIdentifiant tarifIdentifiant, bool isValid);
    }
}
