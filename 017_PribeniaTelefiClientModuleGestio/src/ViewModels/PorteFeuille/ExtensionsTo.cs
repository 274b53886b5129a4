/*
 * Turns back-office tariff, tiers, event, status and browser objects into the view models of the
 * portfolio screens. It also translates between the screens' filter models and
 * CritereRechercheAffaires, in both directions. Most label lookups go through the shared
 * referentiel repository, and many fall back to the raw code when a lookup fails.
 * ToPortefeuille02Model builds the file-detail model by chaining ToActionsPossiblesModel,
 * GetPrestationModel, ToTiersModel, FormatRibAvecPayeur, SplitAfter and ToAlerteModel.
 * ToAffaireModel builds one portfolio row and is driven lazily by ToEnumerableOfAffaireModel. An
 * ActionPossibleModelConvertContext carries the display mode (agence, concession, multi-site) and
 * the user's rights; these decide which actions are visible and which labels are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    using System.Text;
    using System.Windows.Media;

    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure.Common;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.UI.Icons;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Resources;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;
    using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille;

    using Caliburn.PresentationFramework;

    /// <summary>
    /// A stateless static helper class. Its only shared state is the two service references below,
    /// and every public method is a pure conversion apart from the referentiel reads. One
    /// exception: ToPortefeuille02Model also makes a service call for the SMT network.
    /// </summary>
    public static class ExtensionsTo
    {
        /// <summary>
        /// Resolved once, when the type is first initialised, so the service locator must be
        /// configured before any member of this class is touched. If resolution throws, the runtime
        /// wraps the error in a TypeInitializationException, and every later use of the class fails
        /// the same way.
        /// </summary>
        private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();
        /// <summary>
        /// Used only by ToPortefeuille02Model, to fetch the supplier of SMT-network files; it is
        /// resolved at the same time as the repository above.
        /// </summary>
        private static readonly IServiceMetierTelefi ServiceMetierTelefi = ServiceLocator.Current.GetInstance<IServiceMetierTelefi>();

        /// <summary>
        /// Convertie les données BO d'un tarif en objet model de la liste des prestation (dans la vue Consulter le dossier)
        /// </summary>
        /// <param name="tarif"></param>
        /// <returns></returns>
        public static List<PrestationModel> GetPrestationModel(Tarif tarif)
        {
            // The result lists grouped principal services from every party first, in ascending
            // service-code order, followed by the asset's own principal services in their stored
            // order.
            List<PrestationModel> listPrestationModelResult = new List<PrestationModel>();

            // Collects the service subscriptions of the contractant, co-contractant, caution and
            // insured person into one list so that they can be grouped across parties.
            // Tarif.Contractant itself is dereferenced without a null check, so a tariff passed
            // here is expected to carry a contractant.
            List<PrestaTelefi> allPrestationSubscribed = new List<PrestaTelefi>();

            // Each party list is copied only when present, so a party with no service list simply
            // contributes nothing to the grouping.
            if (tarif.Contractant.ListPrestation != null)
            {
                foreach (PrestaTelefi prestaTelefi in tarif.Contractant.ListPrestation)
                {
                    allPrestationSubscribed.Add(prestaTelefi);
                }
            }

            // The co-contractant, caution and insured person are optional, so each branch checks
            // both the party and its list before copying.
            if (tarif.CoContractant != null && tarif.CoContractant.ListPrestation != null)
            {
                foreach (PrestaTelefi prestaTelefi in tarif.CoContractant.ListPrestation)
                {
                    allPrestationSubscribed.Add(prestaTelefi);
                }
            }

            if (tarif.Caution != null && tarif.Caution.ListPrestation != null)
            {
                foreach (PrestaTelefi prestaTelefi in tarif.Caution.ListPrestation)
                {
                    allPrestationSubscribed.Add(prestaTelefi);
                }
            }

            if (tarif.PersonnePhysiqueAssuree != null && tarif.PersonnePhysiqueAssuree.ListPrestation != null)
            {
                foreach (PrestaTelefi prestaTelefi in tarif.PersonnePhysiqueAssuree.ListPrestation)
                {
                    allPrestationSubscribed.Add(prestaTelefi);
                }
            }

            // Sorting by service code before grouping matters because GroupBy keeps groups in the
            // order their first element appears. The groups built below therefore come out in
            // ascending code order. Entries with a null Prestation sort first but are filtered out
            // next.
            allPrestationSubscribed = allPrestationSubscribed.OrderBy(x => x.Prestation?.CodePrestation).ToList();

            // Only principal services are grouped: entries with no CodePrestationPrincipale and a
            // non-null Prestation. Options attached to a principal service are dropped. Entries
            // sharing a code become one group, which keeps the first distinct commercial label and
            // the number of entries.
            var groupedPrestationPrinciple = allPrestationSubscribed
                .Where(x => string.IsNullOrEmpty(x.CodePrestationPrincipale) && x.Prestation != null)
                .GroupBy(x => x.Prestation.CodePrestation)
                .Select(grp => new
                          {
                              Libelle = grp.Select(x => x.Prestation.LibelleCommercial).Distinct().FirstOrDefault(),
                              Count = grp.Count()
                          }).ToList();

            // For example, two parties subscribing the same code labelled "Assurance" give one
            // group with Count 2, so the format "{0} ({1})" yields "Assurance (2)". A code taken
            // by a single party yields just "Assurance", because the "{0}" format ignores the
            // count argument.
            foreach (var prestPrincip in groupedPrestationPrinciple)
            {
                // Assurance emprunteur (2 Garanties)
                var libelle = prestPrincip.Count > 1 ? "{0} ({1})" : "{0}";
                listPrestationModelResult.Add(new PrestationModel { LibellePrestation = string.Format(libelle, prestPrincip.Libelle, prestPrincip.Count) });
            }

            // The asset's services are not grouped or counted. Each principal one is appended as
            // its own row, using the short commercial label instead of the long one used for the
            // parties.
            if (tarif.Bien.ListPrestation != null && tarif.Bien.ListPrestation.Count > 0)
            {
                foreach (PrestaTelefi prestaTelefi in tarif.Bien.ListPrestation)
                {
                    // Same principal-only filter as for the parties. Here Prestation is
                    // dereferenced without a null check, so a principal asset service is expected
                    // to carry its Prestation.
                    if (string.IsNullOrEmpty(prestaTelefi.CodePrestationPrincipale))
                    {
                        listPrestationModelResult.Add(new PrestationModel { LibellePrestation = prestaTelefi.Prestation.LibelleCourtCommercial });
                    }
                }
            }

            // An empty list, never null, is returned when nothing qualifies.
            return listPrestationModelResult;
        }

        /// <summary>
        /// Convertie les données du service en objet model des actions possibles sur un tarif/tarif list dans le contexte courant
        /// </summary>
        /// <param name="actionsPossibles"></param>
        /// <param name="convertContext"></param>
        /// <returns></returns>
        public static ActionsPossiblesModel ToActionsPossiblesModel(this ActionsPossibles actionsPossibles, ActionPossibleModelConvertContext convertContext)
        {
            // Instancie un objet des actions possibles avec tout à "false"
            ActionsPossiblesModel actionsPossiblesModel = new ActionsPossiblesModel();
            // Les actions réalisables concernent la liste des affaires
            actionsPossiblesModel.DupliquerAffaire.EstActive = false;
            // The method works in two phases. First, every action gets a default state: inactive,
            // with visibility decided only by the display mode and the user's rights from
            // convertContext. Then, when the service returned ActionsPossibles, the active flags
            // are overwritten from it. EstMultiAffaire and EstActionClient are fixed per action
            // and do not depend on the service data.
            actionsPossiblesModel.DupliquerAffaire.EstVisible = true;
            actionsPossiblesModel.DupliquerAffaire.EstMultiAffaire = false;
            actionsPossiblesModel.DupliquerAffaire.EstActionClient = true;
            actionsPossiblesModel.EtudierAffaire.EstActive = false;
            // Studying a file is offered only in agency mode. When the service data is missing the
            // action stays visible but disabled.
            actionsPossiblesModel.EtudierAffaire.EstVisible = convertContext.EstEnModeAgence;
            actionsPossiblesModel.EtudierAffaire.EstMultiAffaire = false;
            actionsPossiblesModel.EtudierAffaire.EstActionClient = true;
            actionsPossiblesModel.ImprimerAccordFinancement.EstActive = false;
            actionsPossiblesModel.ImprimerAccordFinancement.EstVisible = true;
            actionsPossiblesModel.ImprimerAccordFinancement.EstMultiAffaire = false;
            actionsPossiblesModel.ImprimerAccordFinancement.EstActionClient = true;
            actionsPossiblesModel.ImprimerDocumentContractuel.EstActive = false;
            actionsPossiblesModel.ImprimerDocumentContractuel.EstVisible = true;
            actionsPossiblesModel.ImprimerDocumentContractuel.EstMultiAffaire = false;
            actionsPossiblesModel.ImprimerDocumentContractuel.EstActionClient = true;
            actionsPossiblesModel.ImprimerLiasseLivraison.EstActive = false;
            actionsPossiblesModel.ImprimerLiasseLivraison.EstVisible = true;
            actionsPossiblesModel.ImprimerLiasseLivraison.EstMultiAffaire = false;
            actionsPossiblesModel.ImprimerLiasseLivraison.EstActionClient = true;
            actionsPossiblesModel.ModifierAffaire.EstActive = false;
            actionsPossiblesModel.ModifierAffaire.EstVisible = true;
            actionsPossiblesModel.ModifierAffaire.EstMultiAffaire = false;
            actionsPossiblesModel.ModifierAffaire.EstActionClient = true;
            actionsPossiblesModel.ModifierServiceGestion.EstActive = false;
            actionsPossiblesModel.ModifierServiceGestion.EstVisible = convertContext.EstEnModeAgence;
            // The three management-reassignment entries (service, manager, and the parent
            // ModifierGestion) are flagged multi-affaire. Only the parent is flagged as a client
            // action.
            actionsPossiblesModel.ModifierServiceGestion.EstMultiAffaire = true;
            actionsPossiblesModel.ModifierServiceGestion.EstActionClient = false;
            actionsPossiblesModel.ModifierGestionnaire.EstActive = false;
            actionsPossiblesModel.ModifierGestionnaire.EstVisible = convertContext.EstEnModeAgence;
            actionsPossiblesModel.ModifierGestionnaire.EstMultiAffaire = true;
            actionsPossiblesModel.ModifierGestionnaire.EstActionClient = false;
            // Si existe au moins l'une des deux conditions, alors la propriété parent DOIT être active
            actionsPossiblesModel.ModifierGestion.EstActive = actionsPossiblesModel.ModifierGestionnaire.EstActive || actionsPossiblesModel.ModifierServiceGestion.EstActive;
            actionsPossiblesModel.ModifierGestion.EstVisible = convertContext.EstEnModeAgence;
            actionsPossiblesModel.ModifierGestion.EstMultiAffaire = true;
            actionsPossiblesModel.ModifierGestion.EstActionClient = true;
            actionsPossiblesModel.OuvrirSyntheseAffaire.EstActive = false;
            actionsPossiblesModel.OuvrirSyntheseAffaire.EstVisible = true;
            actionsPossiblesModel.OuvrirSyntheseAffaire.EstMultiAffaire = false;
            actionsPossiblesModel.OuvrirSyntheseAffaire.EstActionClient = true;
            actionsPossiblesModel.PasserSansSuite.EstActive = false;
            // Visible in every named mode: concession, multi-site concession or agency. The
            // service-driven branch further down replaces this value.
            actionsPossiblesModel.PasserSansSuite.EstVisible = convertContext.EstEnModeConcession || convertContext.EstEnModeConcessionMultiSite || convertContext.EstEnModeAgence;
            actionsPossiblesModel.PasserSansSuite.EstMultiAffaire = false;
            actionsPossiblesModel.PasserSansSuite.EstActionClient = true;
            actionsPossiblesModel.Reactiver.EstActive = false;
            // Reactivation starts hidden and can only become visible when the service data says
            // the file may be reactivated.
            actionsPossiblesModel.Reactiver.EstVisible = false;
            actionsPossiblesModel.Reactiver.EstMultiAffaire = false;
            actionsPossiblesModel.Reactiver.EstActionClient = true;
            actionsPossiblesModel.NotifierEvenement.EstActive = false;
            // These actions take their visibility straight from the user's rights flags: event
            // notification, notes, electronic signature (hidden for paper-only users), quote
            // sending and ordering.
            actionsPossiblesModel.NotifierEvenement.EstVisible = convertContext.Utilisateur.IsActif_NotifierEvenement;
            actionsPossiblesModel.NotifierEvenement.EstMultiAffaire = false;
            actionsPossiblesModel.NotifierEvenement.EstActionClient = true;
            actionsPossiblesModel.GererNotes.EstActive = false;
            actionsPossiblesModel.GererNotes.EstVisible = convertContext.Utilisateur.IsActif_GererNotes;
            actionsPossiblesModel.GererNotes.EstMultiAffaire = false;
            actionsPossiblesModel.GererNotes.EstActionClient = true;
            actionsPossiblesModel.SignerElectroniquement.EstActive = false;
            actionsPossiblesModel.SignerElectroniquement.EstVisible = !convertContext.Utilisateur.IsActif_OffrePapierUniquement;
            actionsPossiblesModel.SignerElectroniquement.EstMultiAffaire = false;
            actionsPossiblesModel.SignerElectroniquement.EstActionClient = true;
            // La visiblité des actions sur le devis est reliée à l'habilitation "EnvoyerDevis"
            actionsPossiblesModel.EnvoyerDevis.EstActive = false;
            // EnvoyerDevis, AfficherDevis and the parent GestionDevis all share the same
            // EnvoyerDevis right for visibility.
            actionsPossiblesModel.EnvoyerDevis.EstVisible = convertContext.Utilisateur.IsActif_EnvoyerDevis;
            actionsPossiblesModel.EnvoyerDevis.EstMultiAffaire = true;
            actionsPossiblesModel.EnvoyerDevis.EstActionClient = false;
            // Si existe au moins l'une des deux conditions, alors la propriété parent DOIT être active
            actionsPossiblesModel.GestionDevis.EstActive = actionsPossiblesModel.EnvoyerDevis.EstActive || actionsPossiblesModel.AfficherDevis.EstActive;
            actionsPossiblesModel.GestionDevis.EstVisible = convertContext.Utilisateur.IsActif_EnvoyerDevis;
            actionsPossiblesModel.GestionDevis.EstMultiAffaire = true;
            actionsPossiblesModel.GestionDevis.EstActionClient = true;
            actionsPossiblesModel.Commander.EstActive = false;
            // Commander visibility comes from the bon-de-commande editing right, not from an
            // ordering right of its own.
            actionsPossiblesModel.Commander.EstVisible = convertContext.Utilisateur.IsActif_EditerBonCommande;
            actionsPossiblesModel.Commander.EstMultiAffaire = false;
            actionsPossiblesModel.Commander.EstActionClient = true;

            actionsPossiblesModel.AfficherDevis.EstActive = false;
            actionsPossiblesModel.AfficherDevis.EstVisible = convertContext.Utilisateur.IsActif_EnvoyerDevis;
            actionsPossiblesModel.AfficherDevis.EstMultiAffaire = true;
            actionsPossiblesModel.AfficherDevis.EstActionClient = false;

            actionsPossiblesModel.GererMandat.EstActive = false;
            actionsPossiblesModel.GererMandat.EstVisible = true;
            actionsPossiblesModel.GererMandat.EstMultiAffaire = false;
            actionsPossiblesModel.GererMandat.EstActionClient = true;
            actionsPossiblesModel.GestionDoc.EstActive = false;
            // The document-management entry is shown if the user holds any one of the five
            // document-related rights listed.
            actionsPossiblesModel.GestionDoc.EstVisible = convertContext.Utilisateur.IsActif_FilDiscussion
                || convertContext.Utilisateur.IsActif_GestionDocSuiviDocumentLectureSeule
                || convertContext.Utilisateur.IsActif_GestionDocSuiviDocumentModification
                || convertContext.Utilisateur.IsActif_AccesNotificationApporteur
                || convertContext.Utilisateur.IsActif_DematClient;
            actionsPossiblesModel.GestionDoc.EstMultiAffaire = false;
            actionsPossiblesModel.GestionDoc.EstActionClient = true;
            actionsPossiblesModel.DemanderArchivage.EstActive = false;
            // Archive requests need both agency mode and the document-modification right.
            actionsPossiblesModel.DemanderArchivage.EstVisible = convertContext.EstEnModeAgence && convertContext.Utilisateur.IsActif_GestionDocSuiviDocumentModification;
            actionsPossiblesModel.OuvrirOutilVivaContact.EstActive = false;
            // Shown when the user has the tool right or lacks the InterdictionQrLot2 flag. Holding
            // the interdiction alone therefore hides it only when the tool right is also absent.
            actionsPossiblesModel.OuvrirOutilVivaContact.EstVisible = convertContext.Utilisateur.IsActif_AccederOutilVivacontact || !convertContext.Utilisateur.IsActif_InterdictionQrLot2;
            actionsPossiblesModel.OuvrirOutilVivaContact.EstMultiAffaire = false;
            actionsPossiblesModel.OuvrirOutilVivaContact.EstActionClient = true;
            actionsPossiblesModel.OuvrirOutilTherefore.EstActive = false;
            // The Therefore entry needs three conditions together: agency mode, the
            // dematerialised-documents right and the context's detection flag.
            actionsPossiblesModel.OuvrirOutilTherefore.EstVisible = convertContext.EstEnModeAgence
                                                                    && convertContext.Utilisateur.IsActif_GestionDocumentsDematerialises
                                                                    && convertContext.ADetecterOutilTherefore;
            actionsPossiblesModel.OuvrirOutilTherefore.EstMultiAffaire = false;
            actionsPossiblesModel.OuvrirOutilTherefore.EstActionClient = true;

            // This entry is visible by default whatever the mode or rights. DeblocageAffaire is
            // marked as a client action and shown according to the unblocking right.
            actionsPossiblesModel.TransfertToEkip.EstVisible = true;
            actionsPossiblesModel.TransfertToEkip.EstActive = false;
            actionsPossiblesModel.DeblocageAffaire.EstActionClient = true;
            actionsPossiblesModel.DeblocageAffaire.EstVisible = convertContext.Utilisateur.IsActif_DeblocageDossier;

            // With no service data the defaults are returned as they are. In that case
            // ControleContrat and InvaliderSE keep whatever state the model was constructed with,
            // because they are only set below.
            if (actionsPossibles == null)
            {
                return actionsPossiblesModel;
            }

            // From here each active flag mirrors the matching service flag. Some names differ:
            // DupliquerTarification drives DupliquerAffaire, and SignerElectroniquementOffre
            // drives SignerElectroniquement.
            actionsPossiblesModel.DupliquerAffaire.EstActive = actionsPossibles.DupliquerTarification;
            actionsPossiblesModel.EtudierAffaire.EstActive = actionsPossibles.EtudierAffaire;
            actionsPossiblesModel.EnvoyerDevis.EstActive = actionsPossibles.EnvoyerDevis;
            actionsPossiblesModel.AfficherDevis.EstActive = actionsPossibles.AfficherDevis;
            // Si existe au moins l'une des deux conditions, alors la propriété parent DOIT être active
            actionsPossiblesModel.GestionDevis.EstActive = actionsPossibles.EnvoyerDevis || actionsPossibles.AfficherDevis;
            actionsPossiblesModel.ImprimerAccordFinancement.EstActive = actionsPossibles.ImprimerAccordFinancement;
            actionsPossiblesModel.ImprimerDocumentContractuel.EstActive = actionsPossibles.ImprimerDocumentContractuel;
            actionsPossiblesModel.ImprimerLiasseLivraison.EstActive = actionsPossibles.ImprimerLiasseLivraison;
            actionsPossiblesModel.ModifierAffaire.EstActive = actionsPossibles.ModifierAffaire;
            actionsPossiblesModel.ModifierServiceGestion.EstActive = actionsPossibles.ModifierServiceGestion;
            actionsPossiblesModel.ModifierGestionnaire.EstActive = actionsPossibles.ModifierGestionnaire;

            // Si existe au moins l'une des deux conditions, alors la propriété parent DOIT être active
            actionsPossiblesModel.ModifierGestion.EstActive = actionsPossibles.ModifierServiceGestion || actionsPossibles.ModifierGestionnaire;
            // The summary can always be opened once service data exists, whatever the service
            // returned.
            actionsPossiblesModel.OuvrirSyntheseAffaire.EstActive = true;
            actionsPossiblesModel.PasserSansSuite.EstActive = actionsPossibles.PasserSansSuite;
            // Replaces the mode-based visibility set earlier. "Pass without follow-up" stays
            // visible when it is allowed, or when reactivation is not allowed. For example,
            // PasserSansSuite false with Reactiver true hides it, leaving room for the
            // reactivation button.
            actionsPossiblesModel.PasserSansSuite.EstVisible = actionsPossibles.PasserSansSuite || !actionsPossibles.Reactiver;
            actionsPossiblesModel.Reactiver.EstActive = actionsPossibles.Reactiver;
            // Reactiver is shown only when it is also enabled, so it is never visible in a
            // disabled state.
            actionsPossiblesModel.Reactiver.EstVisible = actionsPossibles.Reactiver;
            actionsPossiblesModel.NotifierEvenement.EstActive = actionsPossibles.NotifierEvenement;
            actionsPossiblesModel.GererNotes.EstActive = actionsPossibles.GererNotes;
            actionsPossiblesModel.SignerElectroniquement.EstActive = actionsPossibles.SignerElectroniquementOffre;
            actionsPossiblesModel.Commander.EstActive = actionsPossibles.Commander;
            actionsPossiblesModel.GererMandat.EstActive = actionsPossibles.GererMandat;

            actionsPossiblesModel.GestionDoc.EstActive = actionsPossibles.AccederAGestionDoc;
            actionsPossiblesModel.DemanderArchivage.EstActive = actionsPossibles.DemanderArchivage;
            actionsPossiblesModel.OuvrirOutilTherefore.EstActive = actionsPossibles.AccederATherefore;
            actionsPossiblesModel.OuvrirOutilVivaContact.EstActive = actionsPossibles.AccederAVivaContact;

            actionsPossiblesModel.TransfertToEkip.EstActive = actionsPossibles.TransfertToAgence;
            actionsPossiblesModel.DeblocageAffaire.EstActive = actionsPossibles.Deblocagedossier;

            // Contract control and SE invalidation are both shown and enabled solely from the
            // service flag, so they are hidden whenever the service does not allow them.
            actionsPossiblesModel.ControleContrat.EstActive = actionsPossibles.ControleContrat;
            actionsPossiblesModel.ControleContrat.EstVisible = actionsPossibles.ControleContrat;

            actionsPossiblesModel.InvaliderSE.EstActive = actionsPossibles.InvaliderSE;
            actionsPossiblesModel.InvaliderSE.EstVisible = actionsPossibles.InvaliderSE;
            actionsPossiblesModel.InvaliderSE.EstMultiAffaire = false;
            actionsPossiblesModel.InvaliderSE.EstActionClient = true;
            return actionsPossiblesModel;
        }

        /// <summary>
        /// Convertie les données BO d'un tarif list en objet model d'une affaire
        /// </summary>
        /// <param name="tarifList"></param>
        /// <param name="convertContext"></param>
        /// <returns></returns>
        public static AffaireModel ToAffaireModel(this TarifList tarifList, ActionPossibleModelConvertContext convertContext)
        {
            // Builds one portfolio-list row from a TarifList. It resolves labels through the
            // referentiel, derives display strings such as the financing summary and the YES/NO
            // columns, and computes the row's actions with the same context.
            AffaireModel affaireModel = new AffaireModel();
            // The source object is kept on the model, so later code can reach raw fields that are
            // not copied below.
            affaireModel.tarifList = tarifList;

            // Libellé du statut du tarif
            IStatut statut;
            // The status label defaults to the raw status code and is replaced only when the
            // referentiel knows the code. Concession mode reads the concession wording; any other
            // mode reads the agency wording.
            var statutLibelle = tarifList.CodeStatut;
            if (ReferentielRepository.Statuts.TryGet(tarifList.CodeStatut, out statut))
            {
                statutLibelle = convertContext.EstEnModeConcession ? statut.LibelleConcession : statut.LibelleAgence;
            }

            // The identifier depends on the user, and both text variants start from its
            // ToString().
            affaireModel.TarifIdentifiant = tarifList.GetTarifIdentifiant(convertContext.Utilisateur);
            affaireModel.TarifIdentifiantEtProjet = affaireModel.TarifIdentifiant.ToString();

            // The concession identifier and the identifier-with-project start identical; they can
            // only diverge in their prefix below.
            affaireModel.TarifIdentifiantConcession = affaireModel.TarifIdentifiant.ToString();

            // Ajout de '@' à la saisie en autonomie du wholesaler
            if (string.Equals(tarifList.CodeProvenance, "OTEW"))
            {
                // Both displayed identifiers get the same "@" prefix when the provenance code is
                // exactly OTEW (an ordinal, case-sensitive comparison).
                affaireModel.TarifIdentifiantEtProjet = "@" + affaireModel.TarifIdentifiantEtProjet;
                affaireModel.TarifIdentifiantConcession = "@" + affaireModel.TarifIdentifiant;
            }

            affaireModel.CodeTiersApporteur = tarifList.CodeTiersApporteur;
            affaireModel.RaisonSocialeApporteur = tarifList.RaisonSocialeApporteur;
            // A company name, when present, takes priority over the contractant name.
            // RaisonSocialeContractant still keeps the raw company name, which may be null.
            affaireModel.NomContractant = !string.IsNullOrEmpty(tarifList.RaisonSociale) ? tarifList.RaisonSociale : tarifList.Contractant;
            // Uses the extension's string.Empty default so that a missing city is shown as an
            // empty string rather than null.
            affaireModel.ContractantVille = tarifList.ContractantVille.ToSafeString(string.Empty);
            affaireModel.RaisonSocialeContractant = tarifList.RaisonSociale;
            affaireModel.DateTarification = tarifList.DateTarification;
            affaireModel.DateDernierChangementStatut = tarifList.DateStatut;
            affaireModel.Statut = statutLibelle;
            // These four flags are all derived from the status code through the repository's
            // status predicates, not read from the tariff.
            affaireModel.EstTranfereAgence = ReferentielRepository.Statuts.EstTransfereEnAgence(tarifList.CodeStatut);
            affaireModel.EstAcceptable = ReferentielRepository.Statuts.EstAcceptable(tarifList.CodeStatut);
            affaireModel.EstStatutWeb = ReferentielRepository.Statuts.EstEnCoursWeb(tarifList.CodeStatut);
            affaireModel.EstSansSuiteConcession = ReferentielRepository.Statuts.EstSansSuiteConcession(tarifList.CodeStatut);
            // Asset details are formatted per user by the TarifList extension.
            affaireModel.Bien = tarifList.GetBienDetails(convertContext.Utilisateur);
            affaireModel.DureeFinancement = tarifList.DureeFinancement;
            affaireModel.ValeurPretee = tarifList.MontantAFinancer;

            IProduitFinancier produitFinancier;

            // Financial product, commercial product and both management services follow the same
            // pattern: show the referentiel label when the code resolves, otherwise show the code
            // itself.
            affaireModel.ProduitFinancier = ReferentielRepository.ProduitFinancierContainer.TryGet(tarifList.CodeProduitFinancier, out produitFinancier)
                                                ? produitFinancier.Libelle
                                                : tarifList.CodeProduitFinancier;

            IProduitCommercial produitCommercial;
            affaireModel.ProduitCommercial = ReferentielRepository.ProduitCommercialRepository.TryGet(tarifList.CodeProduitCommercial, out produitCommercial)
                                                 ? produitCommercial.Libelle
                                                 : tarifList.CodeProduitCommercial;

            IService service;
            affaireModel.ServiceGestionOrigine = ReferentielRepository.Services.TryGet(tarifList.CodeServiceGestionOrigine, out service)
                                                     ? service.Libelle
                                                     : tarifList.CodeServiceGestionOrigine;

            IService serviceCourant;
            affaireModel.ServiceGestionCourant = ReferentielRepository.Services.TryGet(tarifList.CodeServiceGestion, out serviceCourant)
                                                     ? serviceCourant.Libelle
                                                     : tarifList.CodeServiceGestion;

            // Keeps the raw service codes next to their labels, so filters can compare codes
            // rather than display text.
            affaireModel.CodeServiceGestionOrigine = tarifList.CodeServiceGestionOrigine;
            affaireModel.CodeServiceGestionCourante = tarifList.CodeServiceGestion;
            affaireModel.EstEnModeConcession = convertContext.EstEnModeConcession;
            affaireModel.EstDemandeSansSuite = tarifList.IsDemandeSansSuiteConcession;

            // TarifList.ActionsPossibles may be null. In that case ToActionsPossiblesModel returns
            // its context-based defaults, with every action disabled.
            affaireModel.ActionsPossibles = tarifList.ActionsPossibles.ToActionsPossiblesModel(convertContext);
            affaireModel.Gestionnaire = tarifList.Gestionnaire;

            affaireModel.TauxTAEG = tarifList.TauxTAEG;
            affaireModel.TauxTICA = tarifList.TauxTICA;

            // Missing duration and rates become 0. For example, a product labelled "Crédit", 48
            // months, TAEG 3.5 and TICA 2.1 gives "Crédit 48 mois TAEG=3.50% / TICA=2.10%". The
            // decimal separator follows the current culture.
            affaireModel.DescriptifFinancementResume = string.Format(
                "{0} {1} mois TAEG={2:0.00}% / TICA={3:0.00}%",
                affaireModel.ProduitCommercial,
                affaireModel.DureeFinancement.GetValueOrDefault(),
                affaireModel.TauxTAEG.GetValueOrDefault(),
                affaireModel.TauxTICA.GetValueOrDefault());

            affaireModel.EstOffreElectroniqueSignee = tarifList.IsOffreElectroniqueSignee;
            // An explicit value of the SE eligibility alert overrides the tariff's own eligibility
            // flag; the flag is used only when the alert is null.
            affaireModel.EstOffreElectronique = tarifList.AlerteEligibleSE ?? tarifList.EstEligibleOffreElectronique;
            affaireModel.EstSignatureElectroniqueTerminee = tarifList.IsSignatureElectroniqueTerminee;
            affaireModel.EstSignatureElectroniqueInvalidee = tarifList.IsSignatureElectroniqueInvalidee;

            // VRF ou Echeancier (uniquement si admin)
            if (convertContext.Utilisateur.IsActif_ModeProjet)
            {
                // Only users with the project-mode right see this column. For product codes LOA or
                // LOCF it combines the VRF percentage and the schedule, for example "VRF 25 % / "
                // followed by the schedule text. CRED shows the schedule alone. Any other code
                // leaves the field unset.
                if (tarifList.CodeProduitFinancier == "LOA" || tarifList.CodeProduitFinancier == "LOCF")
                {
                    affaireModel.VRFEcheancier = "VRF " + tarifList.PourcentageVRF + " % / ";
                    affaireModel.VRFEcheancier += tarifList.Echeancier;
                }
                else if (tarifList.CodeProduitFinancier == "CRED")
                {
                    affaireModel.VRFEcheancier = tarifList.Echeancier;
                }
            }

            affaireModel.DatePrevueTransfertAutomatique = tarifList.DatePrevueTransfertAutomatique;

            // The file states are converted according to whether the user is an agency user; see
            // ToAffaireEtatModel.
            affaireModel.Etats = tarifList.Etats.ToAffaireEtatModel(convertContext.Utilisateur);
            // An archive status outside the five handled values makes ToArchivageStatutLibelle
            // throw, which aborts the whole row conversion.
            affaireModel.ArchivageStatut = ToArchivageStatutLibelle(tarifList.StatutArchivage);
            affaireModel.LibellePreco = tarifList.LibellePreco;
            // The flag is the negation of the TarifList check for a usable mandate, so it is true
            // when no exploitable mandate exists.
            affaireModel.MandatSepaAbsent = !tarifList.AMandatExploitable();
            // A null or false VAD alert both give "NON"; only an explicit true gives "OUI".
            affaireModel.VAD = tarifList.AlerteEstVAD.HasValue && tarifList.AlerteEstVAD.Value ? "OUI" : "NON";
            // Shows "OUI" only when three conditions hold: the opt-in is present, the opt-in is
            // true, and the electronic signature has finished. Any other combination gives "NON".
            affaireModel.DCE = tarifList.SEOptinCommencementExecution.HasValue && tarifList.IsSignatureElectroniqueTerminee && tarifList.SEOptinCommencementExecution.Value ? "OUI" : "NON";
            affaireModel.PreconisationAgence = tarifList.LibellePrecoAgence;
            return affaireModel;
        }

        /// <summary>
        /// Convertie les données d'une affaire en objet BO des actions possibles sur un tarif/tarif list dans le contexte courant
        /// </summary>
        /// <param name="actionsPossiblesModel"></param>
        /// <returns></returns>
        public static ActionsPossibles ToActionsPossibles(this ActionsPossiblesModel actionsPossiblesModel)
        {
            // Rebuilds the service DTO from the UI model. This is not an exact inverse of
            // ToActionsPossiblesModel. AfficherDevis and EnvoyerDevis both take the parent
            // GestionDevis flag, so (true, false) round-trips to (true, true). Reactiver is read
            // from visibility, which ToActionsPossiblesModel sets equal to its active flag.
            // ControleContrat is true when the entry is either active or visible.
            return new ActionsPossibles
                                                    {
                                                        AccederATherefore = actionsPossiblesModel.OuvrirOutilTherefore.EstActive,
                                                        AccederAGestionDoc = actionsPossiblesModel.GestionDoc.EstActive,
                                                        AccederAVivaContact = actionsPossiblesModel.OuvrirOutilVivaContact.EstActive,
                                                        AfficherDevis = actionsPossiblesModel.GestionDevis.EstActive,
                                                        EnvoyerDevis = actionsPossiblesModel.GestionDevis.EstActive,
                                                        Commander = actionsPossiblesModel.Commander.EstActive,
                                                        ControleContrat = actionsPossiblesModel.ControleContrat.EstActive || actionsPossiblesModel.ControleContrat.EstVisible,
                                                        Deblocagedossier = actionsPossiblesModel.DeblocageAffaire.EstActive,
                                                        DemanderArchivage = actionsPossiblesModel.DemanderArchivage.EstActive,
                                                        DupliquerTarification = actionsPossiblesModel.DupliquerAffaire.EstActive,
                                                        EtudierAffaire = actionsPossiblesModel.EtudierAffaire.EstActive,
                                                        ImprimerAccordFinancement = actionsPossiblesModel.ImprimerAccordFinancement.EstActive,
                                                        ImprimerDocumentContractuel = actionsPossiblesModel.ImprimerDocumentContractuel.EstActive,
                                                        ImprimerLiasseLivraison = actionsPossiblesModel.ImprimerLiasseLivraison.EstActive,
                                                        ModifierAffaire = actionsPossiblesModel.ModifierAffaire.EstActive,
                                                        ModifierServiceGestion = actionsPossiblesModel.ModifierServiceGestion.EstActive,
                                                        ModifierGestionnaire = actionsPossiblesModel.ModifierGestionnaire.EstActive,
                                                        PasserSansSuite = actionsPossiblesModel.PasserSansSuite.EstActive,
                                                        Reactiver = actionsPossiblesModel.Reactiver.EstVisible,
                                                        NotifierEvenement = actionsPossiblesModel.NotifierEvenement.EstActive,
                                                        GererNotes = actionsPossiblesModel.GererNotes.EstActive,
                                                        SignerElectroniquementOffre = actionsPossiblesModel.SignerElectroniquement.EstActive,
                                                        GererMandat = actionsPossiblesModel.GererMandat.EstActive,
                                                        TransfertToAgence = actionsPossiblesModel.TransfertToEkip.EstActive,
                                                        InvaliderSE = actionsPossiblesModel.InvaliderSE.EstActive
                                                    };
        }

        /// <summary>
        /// Converti une collection d'agences 
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <param name="utilisateur"></param>
        /// <returns></returns>
        public static List<AgenceModel> ToAgenceModel(this CritereRechercheAffaires critereRechercheAffaires
                                                      , Utilisateur utilisateur)
        {
            // A null user is allowed and is treated as having no services, no default service and
            // no all-agencies right.
            var aUtilisateurRenseigne = utilisateur != null;
            List<string> listServiceDeUtilisateur = aUtilisateurRenseigne
                                                        ? utilisateur.GetListService()
                                                        : new List<string>();

            // When the user is null the default code is null, so the default selector below
            // selects no service whose code is non-null.
            var serviceCodeParDefaut = aUtilisateurRenseigne ? utilisateur.ServiceDefaut : null;

            var consultationAllAgences = aUtilisateurRenseigne && utilisateur.IsActif_ConsulterAffairesAllAgences;
            // By default an agency is pre-selected only when its code equals the user's default
            // service, using an ordinal comparison.
            Func<IService, bool> funcEstSelectionnee = service => string.Equals(service.Code, serviceCodeParDefaut);
            // Criteria that already carry service codes take over: every listed code is selected
            // and the user's default is ignored.
            if (!critereRechercheAffaires.ServiceCodes.IsNullOrEmpty())
            {
                funcEstSelectionnee = s => critereRechercheAffaires.ServiceCodes.Contains(s.Code);
            }

            // Users with the all-agencies right get the full service list; others get only the
            // services attached to their profile.
            List<IService> agences = consultationAllAgences
                                         ? ReferentielRepository.Services.GetAllServices()
                                         : ReferentielRepository.Services.GetServicesByListCodeService(listServiceDeUtilisateur);

            // A null result from the repository is normalised to an empty list, so the method
            // always returns a list.
            if (agences == null)
            {
                agences = new List<IService>();
            }

            // Produces one AgenceModel per service, keeping the repository's order.
            return agences.Select(s => new AgenceModel
            {
                Code = s.Code,
                Libelle = s.Libelle,
                EstSelectionnee = funcEstSelectionnee(s)
            }).ToList();
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une concession multi-site
        /// </summary>
        /// <param name="porteFeuilleApporteurMultiSite"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffaires(this PorteFeuilleApporteurMultiSite porteFeuilleApporteurMultiSite)
        {
            // The phase is looked up by the filter's PhaseCode. Dates, concession, manager and the
            // web flag are passed through unchanged.
            ITypePhase typePhaseCourante = ReferentielRepository.TypePhases.Get(porteFeuilleApporteurMultiSite.PhaseCode);
            DateTime? dateDebut = porteFeuilleApporteurMultiSite.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleApporteurMultiSite.DateFinPeriode;
            string concessionCode = porteFeuilleApporteurMultiSite.ConcessionCode;
            List<string> serviceCodes = null;
            string gestionnaireCode = porteFeuilleApporteurMultiSite.GestionnaireCode;
            bool? affaireWeb = porteFeuilleApporteurMultiSite.AffairesWeb;

            // Service codes stay null, meaning no service filter, unless the service list is both
            // allowed and loaded. When it is loaded but nothing is ticked, an empty list is passed
            // instead of null.
            if (porteFeuilleApporteurMultiSite.PeutAfficherListService && porteFeuilleApporteurMultiSite.ListAgence != null)
            {
                serviceCodes = porteFeuilleApporteurMultiSite.ListAgence
                    .Where(a => a.EstSelectionnee)
                    .Select(a => a.Code)
                    .ToList();
            }

            // Search factories differ by mode. This one takes the concession, the service codes
            // and the manager; the single-concession version below drops them.
            return CritereRechercheAffaires.RechercheConcessionMultiSite
                (typePhaseCourante, dateDebut, dateFin, concessionCode, serviceCodes, gestionnaireCode, affaireWeb);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une concession
        /// </summary>
        /// <param name="porteFeuilleApporteur"></param>
        /// <param name="rechercheEnCoursExclusivement"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffaires(this PorteFeuilleApporteur porteFeuilleApporteur, bool rechercheEnCoursExclusivement = false)
        {
            // When only in-progress files are wanted, the En cours phase replaces the filter's
            // phase whatever the user picked.
            ITypePhase typePhaseCourante = rechercheEnCoursExclusivement
                                               ? ReferentielRepository.TypePhases.EnCours
                                               : ReferentielRepository.TypePhases.Get(porteFeuilleApporteur.PhaseCode);

            DateTime? dateDebut = porteFeuilleApporteur.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleApporteur.DateFinPeriode;
            bool? affaireWeb = porteFeuilleApporteur.AffairesWeb;

            // Only the phase, the period and the web flag are used for a concession search.
            return CritereRechercheAffaires.RechercheConcession(typePhaseCourante, dateDebut, dateFin, affaireWeb);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une agence
        /// </summary>
        /// <param name="porteFeuilleAgence"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffaires(this PorteFeuilleAgence porteFeuilleAgence)
        {
            // Builds the agency-portfolio criteria. The period and the concession may be discarded
            // depending on the phase code.
            ITypePhase typePhaseCourante = ReferentielRepository.TypePhases.Get(porteFeuilleAgence.PhaseCode);
            DateTime? dateDebut = porteFeuilleAgence.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleAgence.DateFinPeriode;
            string concessionCode = porteFeuilleAgence.ConcessionCode;

            // The period and concession are kept only for phase codes 0 and 2, and for code 1 when
            // no automatic transfer is planned. For example, code 1 with TransfertAutomatiquePrevu
            // true clears them, and code 3 clears them in every case.
            if (typePhaseCourante.Code != 0
                && typePhaseCourante.Code != 2 && (typePhaseCourante.Code != 1 || porteFeuilleAgence.TransfertAutomatiquePrevu))
            {
                dateDebut = null;
                dateFin = null;
                concessionCode = null;
            }

            string gestionnaireCode = porteFeuilleAgence.GestionnaireCode;
            // Unlike the multi-site version, the service list defaults to empty rather than null.
            // A missing agency list therefore gives an empty filter.
            List<string> serviceCodes = new List<string>();
            if (porteFeuilleAgence.ListAgence != null)
            {
                serviceCodes = porteFeuilleAgence.ListAgence.Where(a => a.EstSelectionnee).Select(a => a.Code).ToList();
            }

            bool transfertAutomatiquePrevu = porteFeuilleAgence.TransfertAutomatiquePrevu;

            bool rechercheAcceptationDris = porteFeuilleAgence.RechercheAcceptationDRIS;

            // The web filter is expressed as a provenance list holding only OTEW. When the box is
            // unchecked, provenances stay null and no provenance filter is sent.
            List<string> provenances = null;
            if (porteFeuilleAgence.AffairesWeb)
            {
                provenances = new List<string> { "OTEW" };
            }

            // The argument order must match the RechercheAgence factory's parameter order.
            return CritereRechercheAffaires.RechercheAgence
                (typePhaseCourante, dateDebut, dateFin, concessionCode,
                    gestionnaireCode, serviceCodes, transfertAutomatiquePrevu, rechercheAcceptationDris, provenances);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en agence
        /// </summary>
        /// <param name="porteFeuilleRechercheAffaire"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffairesAgence(this PorteFeuilleRechercheAffaire porteFeuilleRechercheAffaire)
        {
            // Advanced agency search passes the client name, SIREN, project number and file number
            // typed by the user straight through, without trimming or validation here.
            ITypePhase typePhase = ReferentielRepository.TypePhases.Get(porteFeuilleRechercheAffaire.PhaseCode);
            DateTime? dateDebut = porteFeuilleRechercheAffaire.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleRechercheAffaire.DateFinPeriode;
            string numeroAffaire = porteFeuilleRechercheAffaire.NumeroAffaire;
            string concessionCode = porteFeuilleRechercheAffaire.ConcessionCode;
            string nomClient = porteFeuilleRechercheAffaire.NomClient;
            string numeroSiren = porteFeuilleRechercheAffaire.NumeroSiren;
            string numeroProjet = porteFeuilleRechercheAffaire.NumeroProjet;
            return CritereRechercheAffaires.RechercheAgenceAvancee
                (typePhase, dateDebut, dateFin, numeroAffaire, concessionCode, nomClient, numeroSiren, numeroProjet);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en antérioritée des tiers gestionnaires
        /// </summary>
        /// <param name="porteFeuilleRechercheAnterioriteTiersGestionnaire"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffairesAnterioriteTiersGestionnaire(this PorteFeuilleRechercheAnterioriteTiersGestionnaireModel porteFeuilleRechercheAnterioriteTiersGestionnaire)
        {
            // This criteria set only needs the contractant's name; no phase, period or service
            // filter is built.
            return CritereRechercheAffaires.RechercheAnterioriteTiersGestionnaire(porteFeuilleRechercheAnterioriteTiersGestionnaire.ContractantNom);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en concession
        /// </summary>
        /// <param name="porteFeuilleRechercheAffaire"></param>
        /// <param name="rechercheEnCoursExclusivement"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffairesConcession(this PorteFeuilleRechercheAffaire porteFeuilleRechercheAffaire, bool rechercheEnCoursExclusivement = false)
        {
            // Same en-cours override as the concession portfolio. Only the file number, client
            // name, period and web flag are added.
            ITypePhase typePhase = rechercheEnCoursExclusivement
                                       ? ReferentielRepository.TypePhases.EnCours
                                       : ReferentielRepository.TypePhases.Get(porteFeuilleRechercheAffaire.PhaseCode);

            DateTime? dateDebut = porteFeuilleRechercheAffaire.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleRechercheAffaire.DateFinPeriode;
            string numeroAffaire = porteFeuilleRechercheAffaire.NumeroAffaire;
            string nomClient = porteFeuilleRechercheAffaire.NomClient;
            bool? affaireWeb = porteFeuilleRechercheAffaire.AffairesWeb;

            return CritereRechercheAffaires.RechercheConcessionAvancee
                (typePhase, dateDebut, dateFin, numeroAffaire, nomClient, affaireWeb);
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en concession multi-site
        /// </summary>
        /// <param name="porteFeuilleRechercheAffaire"></param>
        /// <returns></returns>
        public static CritereRechercheAffaires ToCritereRechercheAffairesConcessionMultiSite(this PorteFeuilleRechercheAffaire porteFeuilleRechercheAffaire)
        {
            // Multi-site advanced search never filters on services or manager: both are passed as
            // null.
            ITypePhase typePhase = ReferentielRepository.TypePhases.Get(porteFeuilleRechercheAffaire.PhaseCode);
            DateTime? dateDebut = porteFeuilleRechercheAffaire.DateDebutPeriode;
            DateTime? dateFin = porteFeuilleRechercheAffaire.DateFinPeriode;
            string numeroAffaire = porteFeuilleRechercheAffaire.NumeroAffaire;
            string concessionCode = porteFeuilleRechercheAffaire.ConcessionCode;
            string nomClient = porteFeuilleRechercheAffaire.NomClient;
            List<string> serviceCodes = null;
            string gestionnaireCode = null;
            bool? affaireWeb = porteFeuilleRechercheAffaire.AffairesWeb;

            return CritereRechercheAffaires.RechercheConcessionMultiSiteAvancee
                (typePhase, dateDebut, dateFin, numeroAffaire, concessionCode, nomClient, serviceCodes, gestionnaireCode, affaireWeb);
        }

        /// <summary>
        /// Lazily converts each non-null TarifList into an AffaireModel. Because this is an
        /// iterator, no conversion or referentiel lookup runs until the result is enumerated.
        /// Enumerating the result twice converts every row twice. A null or empty input yields an
        /// empty sequence.
        /// </summary>
        public static IEnumerable<AffaireModel> ToEnumerableOfAffaireModel(this List<TarifList> listOfTarifList, ActionPossibleModelConvertContext convertContext)
        {
            if (listOfTarifList == null)
            {
                yield break;
            }

            if (listOfTarifList.Count == 0)
            {
                yield break;
            }

            foreach (TarifList tarifList in listOfTarifList)
            {
                // Null entries are skipped, so the output can be shorter than the input list.
                if (tarifList != null)
                {
                    yield return tarifList.ToAffaireModel(convertContext);
                }
            }
        }

        /// <summary>
        /// Converti une collection <see cref="BrowserInfo"/> en une collection <see cref="NavigateurModel"/>
        /// </summary>
        /// <param name="listOfBrowserInfo"></param>
        /// <returns></returns>
        public static IEnumerable<NavigateurModel> ToEnumerableOfNavigateurModel(this ICollection<BrowserInfo> listOfBrowserInfo)
        {
            // Works like ToEnumerableOfAffaireModel: the conversion is deferred, a null or empty
            // collection yields nothing, and null items are dropped.
            if (listOfBrowserInfo == null)
            {
                yield break;
            }

            if (listOfBrowserInfo.Count == 0)
            {
                yield break;
            }

            foreach (BrowserInfo browserInfo in listOfBrowserInfo)
            {
                if (browserInfo != null)
                {
                    // Each conversion may load an icon from the browser's executable, so
                    // enumerating the result touches the file system.
                    yield return browserInfo.ToNavigateurModel();
                }
            }
        }

        /// <summary>
        /// Builds an event-history line and decides whether the event may still be deleted. The
        /// caller supplies the current time, so the one-minute window can be tested with a fixed
        /// clock. A null history returns null.
        /// </summary>
        public static EvenementHistoModel ToEvenementHistoModel(this EvenementHisto evenementHisto, DateTime maintenant)
        {
            if (evenementHisto == null)
            {
                return null;
            }

            // An event code unknown to the referentiel gives a null event. ToEvenementModel then
            // returns null, and the summary falls back to the raw code.
            IEvenement iEvenement = ReferentielRepository.Evenements.Get(evenementHisto.CodeEvenement);
            bool aUnEvenementRenseigne = iEvenement != null;
            var evenementModel = iEvenement.ToEvenementModel();
            // The author part of the summary uses the creator's name, then the login, then an
            // empty string. For example: "<date> : <event label> par <name>".
            string resume = string.Format(
                "{0} : {1} par {2}",
                evenementHisto.Date,
                aUnEvenementRenseigne ? evenementModel.Libelle : evenementHisto.CodeEvenement,
                !string.IsNullOrEmpty(evenementHisto.NomCreation) ? evenementHisto.NomCreation : !string.IsNullOrEmpty(evenementHisto.LoginCreation) ? evenementHisto.LoginCreation : string.Empty);

            // Only the exact flag "O" marks the event as sent by mail, which appends " (M)" to the
            // summary.
            if (string.Equals(evenementHisto.AEteEnvoyeParMail, "O"))
            {
                resume += " (M)";
            }

            // Supprimable si son code existe dans le référentiel et le code usage libre est vrai
            TimeSpan maSpan = new TimeSpan(0, 0, 1, 0);
            // Deletion requires a known, free-use event created no more than one minute before
            // maintenant. For example, an event at 10:00:00 checked at 10:00:45 gives 10:01:00 >=
            // 10:00:45, so it is deletable; checked at 10:01:30 it is not.
            bool estSupprimable = aUnEvenementRenseigne && iEvenement.UsageLibre && evenementHisto.Date.Add(maSpan) >= maintenant;

            return new EvenementHistoModel
            {
                Id = evenementHisto.Id,
                IdTarification = evenementHisto.IdTarification,
                LoginCreation = evenementHisto.LoginCreation,
                Date = evenementHisto.Date,
                Evenement = evenementModel,
                Resume = resume,
                EstSupprimable = estSupprimable,
            };
        }

        /// <summary>
        /// Convertie <see cref="IEvenement"/> en <see cref="EvenementModel"/>
        /// </summary>
        /// <param name="evenement"></param>
        /// <returns></returns>
        public static EvenementModel ToEvenementModel(this IEvenement evenement)
        {
            // Null maps to null, which lets ToEvenementHistoModel pass an unresolved event
            // straight through.
            if (evenement == null)
            {
                return null;
            }

            return new EvenementModel
            {
                Code = evenement.Code,
                Libelle = evenement.Libelle,
                UsageLibre = evenement.UsageLibre,
                LibelleCorpsMail = evenement.LibelleCorpsMail
            };
        }

        /// <summary>
        /// Converti <see cref="BrowserInfo"/> en <see cref="NavigateurModel"/>
        /// </summary>
        /// <param name="browserInfo"></param>
        /// <returns></returns>
        public static NavigateurModel ToNavigateurModel(this BrowserInfo browserInfo)
        {
            // Builds the browser entry for a picker. Null maps to null.
            if (browserInfo == null)
            {
                return null;
            }

            IconsCache.FilePathIcon filePathIcon;

            ImageSource imageSource = null;
            // The icon is used only when the cache loads it and reports an icon. Otherwise
            // ImageSource stays null and AImageSource is false, so the view can hide the image.
            if (IconsCache.TryLoadIconFromExecutable(browserInfo.Executable, out filePathIcon) && filePathIcon.HaveIcon)
            {
                imageSource = filePathIcon.BuildImageSource();
            }

            // A null browser name is shown as an empty string.
            return new NavigateurModel
            {
                BrowserInfo = browserInfo,
                Nom = browserInfo.Name ?? string.Empty,
                AImageSource = imageSource != null,
                ImageSource = imageSource,
            };
        }

        /// <summary>
        /// Converti <see cref="TarifBOWrapper"/> en une instance de <see cref="Portefeuille02Model"/>
        /// </summary>
        /// <param name="tarifBOWrapper"></param>
        /// <param name="convertContext"></param>
        /// <param name="actionsPossibles"></param>
        /// <returns></returns>
        public static Portefeuille02Model ToPortefeuille02Model(this TarifBOWrapper tarifBOWrapper, ActionPossibleModelConvertContext convertContext, ActionsPossibles actionsPossibles)
        {
            // Builds the complete file-detail model from the wrapped tariff. Returns null when
            // there is no wrapper or no back-office tariff. Past that guard, several sub-objects
            // (ProduitFinancement, Bien, EcheancierApparent, TarificationAlertesManipulateur) are
            // dereferenced directly, so the tariff is expected to carry them.
            if (tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return null;
            }

            // Récupère le tarif
            Tarif tarif = tarifBOWrapper.TarifBO;

            // Représente le canal d'acquisition du tarif
            string canalAcquisition = string.Empty;

            // Détail du tarif
            if (!string.IsNullOrEmpty(tarif.IdCanal))
            {
                // The channel is looked up only when an id is set. An unknown channel leaves the
                // label empty, which makes ACanalAcquisition false.
                ICanal canal = ReferentielRepository.Canaux.Get(tarif.IdCanal);

                if (canal != null)
                {
                    canalAcquisition = canal.Libelle;
                }
            }

            // AfficherToutesLesAlertes is true only for the user profile whose external code is
            // exactly ADMIN. AffaireEstVrAsynchrone needs agency mode plus one of two things: a
            // non-null, non-zero majoration rate, or a file number together with the async flag.
            var resultat = new Portefeuille02Model
                             {
                                 AfficherToutesLesAlertes = convertContext.Utilisateur.Profil.CodeExterne == "ADMIN"
                                     , EstEnModeConcession = convertContext.EstEnModeConcession,
                                     CodeNiveauPrixCourant = tarif.CodeNiveauPrixCourant,
                                     DateTarification = tarif.DateTarification,
                                     DateSignature = tarif.DateSignature.HasValue ? tarif.DateSignature.Value.ToShortDateString() : null,
                                     NumeroTarification = tarif.IdTarification.ToString(),
                                     TauxTEG = tarif.TauxTEG,
                                     TauxTEGBareme = tarif.TauxTEGBareme,
                                     TauxTICA = tarif.TauxTICA,
                                     TauxTICABareme = tarif.TauxTICABareme,
                                     TauxTAEG = tarif.TauxTAEG,
                                     TauxTAEGBareme = tarif.TauxTAEGBareme,
                                     PolitiquePrixCode = tarif.CodePolitiquePrix,
                                     CodeProvenance = tarif.CodeProvenance,
                                     CanalAcquisition = canalAcquisition,
                                     ACanalAcquisition = !string.IsNullOrEmpty(canalAcquisition),
                                     EstDossierDemat = tarif.IsAffaireDematerialisee,
                                     EstDematClientEspaceDepotOuvert = tarif.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive,
                                     AffaireEstVrAsynchrone = convertContext.EstEnModeAgence && ((tarif.TauxMajorationER != null && tarif.TauxMajorationER != 0) || (!string.IsNullOrEmpty(tarif.NoAffaire) && tarif.EstAffaireVrAsync)),
                                     ActionsPossibles = ToActionsPossiblesModel(actionsPossibles, convertContext),
                             };

            // Détail du projet
            if (tarif.Projet != null)
            {
                // The project creation date and number are filled only when the tariff belongs to
                // a project; otherwise they keep the model's defaults.
                resultat.DateCreationProjet = tarif.Projet.DateCreaAdm.ToShortDateString();
                resultat.NumeroProjet = tarif.Projet.IdProjet.ToString();
            }

            // Statut
            IStatut tarifStatut;
            // The status is shown upper-cased, in the concession or the agency wording depending
            // on the mode. An unknown code gives an empty status rather than the raw code, unlike
            // ToAffaireModel.
            if (ReferentielRepository.Statuts.TryGet(tarif.Statut, out tarifStatut))
            {
                resultat.Statut = convertContext.EstEnModeConcession ? tarifStatut.LibelleConcession.ToUpper() : tarifStatut.LibelleAgence.ToUpper();
            }
            else
            {
                resultat.Statut = string.Empty;
            }

            // Frais
            if (tarif.Frais != null)
            {
                // The fee rate needs the contract fee object, while the amount and the spreading
                // only need Frais.
                if (tarif.Frais.ContratFraisDossier != null)
                {
                    resultat.TauxFraisDossier = tarif.Frais.ContratFraisDossier.TauxFrais;
                }

                resultat.MontantFraisDossier = tarif.Frais.MontantFraisDossiers;
                resultat.EtalementFraisDossier = tarif.Frais.EtalementFrais;
            }

            // Frais de gage
            if (tarif.TarificationFraisGage != null)
            {
                resultat.MontantFraisGarantie = tarif.TarificationFraisGage.MontantFraisGage;
                resultat.EtalementFraisGarantie = tarif.TarificationFraisGage.EtalementFrais;
            }

            // These string fields are set to empty first, so a file without an assignment, or with
            // codes unknown to the referentiel, shows blanks instead of nulls.
            resultat.DoitAfficherInfosGages = false;
            resultat.AgenceProduction = string.Empty;
            resultat.ServiceCourant = string.Empty;
            resultat.ServiceOrigine = string.Empty;

            // Informations affectation affaire
            if (tarif.AffectationAffaire != null)
            {
                // Récupère l'agence de production
                IAgence agenceProduction;
                // The production agency, current service and original service are each resolved
                // separately. A failed lookup leaves that field empty.
                if (ReferentielRepository.Agences.TryGet(tarif.AffectationAffaire.CodeAgenceProduction, out agenceProduction))
                {
                    resultat.AgenceProduction = agenceProduction.Libelle;
                }

                // Récupère le codeServiceGestion correspondant au gestionnaire affecté
                IService service;
                if (ReferentielRepository.Services.TryGet(tarif.AffectationAffaire.CodeServiceGestion, out service))
                {
                    resultat.ServiceCourant = service.Libelle;
                }

                // Récupère le codeServiceGestionOrigine correspondant au gestionnaire d'origine
                IService serviceOrigine;
                if (ReferentielRepository.Services.TryGet(tarif.AffectationAffaire.CodeServiceGestionOrigine, out serviceOrigine))
                {
                    resultat.ServiceOrigine = serviceOrigine.Libelle;
                }
            }

            // Infos apporteur
            if (tarif.Apporteur != null && tarif.Apporteur.Concession != null)
            {
                // Dealer information is filled only when both the apporteur and its concession
                // exist.
                resultat.NomApporteur = tarif.Apporteur.Concession.RaisonSociale1;

                // The group is shown as "label (code)", or as empty when the concession has no
                // group.
                if (tarif.Apporteur.Concession.GroupeGrco != null)
                {
                    resultat.GroupeApporteur = string.Format("{0} ({1})", tarif.Apporteur.Concession.GroupeGrco.Libelle, tarif.Apporteur.Concession.GroupeGrco.Code);
                }
                else
                {
                    resultat.GroupeApporteur = string.Empty;
                }

                resultat.CodeTiersApporteur = tarif.Apporteur.Concession.CodeConcession;

                // The assignment's production sector takes priority over the concession's own
                // sector.
                if (tarif.AffectationAffaire != null)
                {
                    resultat.CodeSecteur = tarif.AffectationAffaire.CodeSecteurProduction;
                }
                else
                {
                    resultat.CodeSecteur = tarif.Apporteur.Concession.CodeSecteur;
                }
            }

            // Infos intermédiaire de vente
            TiersIntermediaireVente iv = tarif.IntermediaireVente;
            // A vente-intermediary model is always created, so the view never binds to null;
            // AIntermediaireVente says whether it is filled.
            resultat.IntermediaireVente = new IntermediaireVenteModel();

            if (iv != null)
            {
                resultat.IntermediaireVente.AIntermediaireVente = true;
                resultat.IntermediaireVente.Nom = iv.Nom;
                resultat.IntermediaireVente.Prenom = iv.Prenom;
                resultat.IntermediaireVente.Telephone = iv.Telephone;
            }
            else
            {
                // With no intermediary, the three text fields are chained to string.Empty.
                resultat.IntermediaireVente.AIntermediaireVente = false;
                resultat.IntermediaireVente.Prenom =
                   resultat.IntermediaireVente.Telephone =
                   resultat.IntermediaireVente.Nom = string.Empty;
            }

            // Préconisation
            resultat.Preconisation = string.Empty;
            resultat.DoitAfficherPreconisation = false;

            // In concession mode the concession wording is used and the preconisation block stays
            // hidden. In other modes the agency wording is used and the block is shown. With no
            // preconisation, both the text and the flag keep their blank defaults.
            if (tarif.Preconisation != null)
            {
                if (convertContext.EstEnModeConcession)
                {
                    resultat.Preconisation = tarif.Preconisation.LibellePrecoConcession;
                }
                else
                {
                    resultat.Preconisation = tarif.Preconisation.LibellePrecoAgence;
                    resultat.DoitAfficherPreconisation = true;
                }
            }

            // Récupère le type de financement
            TypeFinancement typeFinancement = tarif.ProduitFinancement.TypeFinancement;

            // Vérifie si le produit est un credit
            var estCredit = ReferentielRepository.ProduitFinancierContainer.EstCredit(typeFinancement.ProduitFinancier);

            // Vérifie si le produit est une location longue durée
            var estLld =
                    ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(typeFinancement.ProduitFinancier)
                 || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaire(typeFinancement.IdTypeFinancement)
                 || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestion(typeFinancement.IdTypeFinancement)
                 || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(typeFinancement.IdTypeFinancement)
                 || ReferentielRepository.TypesFinancement.EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(typeFinancement.IdTypeFinancement)
                 || ReferentielRepository.TypesFinancement.EstCreditCool(typeFinancement.IdTypeFinancement);

            // Vérifie si le produit est une location option achat
            var estLoa = ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(typeFinancement.ProduitFinancier);

            // Vérifie si le produit est une location
            var estLocation = ReferentielRepository.ProduitFinancierContainer.EstLocationLongueDuree(typeFinancement.ProduitFinancier) || ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(typeFinancement.ProduitFinancier);

            // The product classification computed above drives the display flags. Credit shows the
            // financed amount. Long-term rental or purchase-option rental shows the deposit and
            // the first rent. The LLD group, which also includes the listed buy-back types and
            // Crédit Cool, shows the buy-back fields.
            resultat.DoitAfficherInfoAgenceEtCredit = !convertContext.EstEnModeConcession;
            resultat.DoitAfficherMontantFinance = estCredit;
            resultat.MontantApport = tarif.Apport;
            // The structure label is the financing type's label when both the product financing
            // and its type are set.
            resultat.StructureFinanciere = tarif.ProduitFinancement != null && typeFinancement != null ? typeFinancement.Libelle : string.Empty;
            resultat.PossedeDepotGarantie = estLocation;
            resultat.PossedePremierLoyer = estLocation;
            resultat.MontantDepotGarantie = tarif.MontantDepotDeGarantie;

            // The first rent defaults to 0 and becomes nullable only through the palier value read
            // below.
            double? montantPremierLoyer = 0;

            // The first rent is the monthly amount, services included, of the earliest palier,
            // ordered by starting instalment and then by ending instalment.
            if (tarif.EcheancierApparent != null && tarif.EcheancierApparent.Paliers.Count > 0)
            {
                montantPremierLoyer = tarif.EcheancierApparent.Paliers.OrderBy(x => x.NumeroEcheanceDebut).ThenBy(y => y.NumeroEcheanceFin).First().ValeurMensuelAvecPrestation;
            }

            // Non-rental products always show 0 as the first rent, even when paliers exist.
            resultat.MontantPremierLoyer = !estLocation ? 0 : montantPremierLoyer;
            resultat.MontantFinance = tarif.MontantAFinancerTTC;
            resultat.DureeFinancement = tarif.Duree.GetValueOrDefault(0);
            // When ProduitFinancement is null the commercial product label is null.
            resultat.ProduitCommercial = tarif.ProduitFinancement != null ? tarif.ProduitFinancement.ProduitCommercial.Libelle : null;

            IMarqueCommerciale marqueCommerciale;

            // A known brand shows its label, falling back to the code if the label is null. An
            // unknown brand shows the code, or an empty string when there is no code.
            if (ReferentielRepository.MarquesCommerciales.TryGet(tarif.CodeMarqueCommerciale, out marqueCommerciale))
            {
                resultat.MarqueCommerciale = marqueCommerciale.Libelle ?? tarif.CodeMarqueCommerciale;
            }
            else
            {
                resultat.MarqueCommerciale = tarif.CodeMarqueCommerciale ?? string.Empty;
            }

            resultat.Reseau = tarif.CodeReseau;

            ITypeUsage typeUsage;

            // The usage label and the purchase price are filled together, and only when the
            // asset's usage code resolves.
            if (tarif.Bien != null && ReferentielRepository.TypesUsage.TryGet(tarif.Bien.CodeUsageBien, out typeUsage))
            {
                resultat.UsageDuBien = typeUsage.Libelle;
                resultat.MontantPrixAchat = tarif.Bien.PrixAchatTTC;
            }

            // The Scrivener flag is shown as the localised yes or no text, not as a boolean.
            resultat.EstScrivener = tarif.IsScrivener ? GlobalResources.Oui : GlobalResources.Non;

            // The financing block gathers the amounts. A missing buy-back commitment gives 0; a
            // missing option price and missing untaxed fees give 0. Malus and super-malus are
            // flagged as present only when strictly positive.
            resultat.Financement = new FinancementModel
            {
                Duree = tarif.GetDureeTotale(),
                MontantAFinancerTTC = tarif.MontantAFinancerTTC,
                MontantFraisNonTaxes = tarif.FraisNonTaxes.GetValueOrDefault(),
                PrixAchat = tarif.Bien.PrixAchatTTC,
                MontantReprise = tarif.EngagementDeReprise == null ? 0 : tarif.EngagementDeReprise.MontantEngagement.GetValueOrDefault(),
                DoitAfficherReprise = estLld,
                DoitAfficherKilometrageReprise = estLld,
                DoirAfficherOptionAchat = estLoa,
                MontantOptionAchat = tarif.MontantOptionAchat.GetValueOrDefault(0.0),
                MontantTotalEquipement = tarif.Bien.MontantAccessoires,
                MontantTotalOption = tarif.Bien.MontantOptions,
                PossedeMalus = tarif.Bien.MontantEcoTaxe > 0,
                MontantMalus = tarif.Bien.MontantEcoTaxe,
                PossedeSuperMalus = tarif.Bien.MontantSuperMalus > 0,
                MontantSuperMalus = tarif.Bien.MontantSuperMalus,
                ReferenceVehicule = tarif.Bien.CodeReferenceExterne
            };

            // The catalogue price is shown only for a new asset on an automobile market. A missing
            // public price is shown as 0.0.
            if (tarif.Bien.EtatNeuf && ReferentielRepository.Marches.EstAutomobile(tarif.CodeMarche))
            {
                resultat.Financement.PeutAfficherPrixCatalogueTTC = true;
                resultat.Financement.PrixCatalogueTTC = tarif.Bien.PrixPublicTTC.HasValue ? tarif.Bien.PrixPublicTTC.Value : 0.0;
            }

            // The buy-back mileage is the smallest DepassementKmMin among the adjustments that
            // define one. Null adjustments and adjustments without a value are ignored, and when
            // none remain the mileage is left unset.
            if (tarif.EngagementDeReprise != null && tarif.EngagementDeReprise.ListAjustementDepreciation != null)
            {
                Ajustement ajustement = tarif.EngagementDeReprise.ListAjustementDepreciation
                                                 .ToList()
                                                 .Where(a => a != null && a.DepassementKmMin.HasValue)
                                                 .OrderBy(a => a.DepassementKmMin)
                                                 .FirstOrDefault();

                if (ajustement != null)
                {
                    resultat.Financement.KilometrageReprise = ajustement.DepassementKmMin;
                }
            }

            // Both rates are percentages of the purchase price including tax. For example, a
            // buy-back of 6000 on a price of 20000 gives 30, and an option of 1000 on the same
            // price gives 5.
            resultat.Financement.TauxReprise = resultat.Financement.MontantReprise / tarif.Bien.PrixAchatTTC * 100;
            resultat.Financement.TauxOptionAchat = resultat.Financement.MontantOptionAchat / tarif.Bien.PrixAchatTTC * 100;
            // Brand and model labels are joined with a space. A missing part becomes empty, which
            // leaves a leading or trailing space.
            resultat.Financement.BienFinance = string.Format("{0} {1}", tarif.Bien.Marque != null ? tarif.Bien.Marque.Libelle : string.Empty, tarif.Bien.Modele != null ? tarif.Bien.Modele.Libelle : string.Empty);

            if (tarif.Bien != null)
            {
                // The Argus identifier and the CYSATIX identifier exclude each other, and Argus is
                // checked first.
                if (ReferentielRepository.BaseModeleContainer.EstArgus(tarif.Bien.CodeBaseExterne))
                {
                    resultat.Financement.PeutAfficherIdArgus = true;
                    resultat.Financement.IdArgus = tarif.Bien.CleArgus;
                }
                else if (ReferentielRepository.BaseModeleContainer.EstCYSATIX(tarif.Bien.CodeBaseExterne))
                {
                    resultat.Financement.PeutAfficherIdCYSATIX = true;
                    resultat.Financement.IdCYSATIX = tarif.Bien.CodeBien;
                }

                if (tarif.Bien.Nature != null)
                {
                    resultat.Financement.NatureBien = tarif.Bien.Nature.Libelle;
                }

                // Used and new vehicles are handled apart. A used asset shows its odometer, when
                // it is a motorised vehicle, and its first registration date. A new one forces the
                // mileage to 0 and clears the date.
                resultat.Financement.EstOccasion = !tarif.Bien.EtatNeuf;

                if (resultat.Financement.EstOccasion)
                {
                    resultat.Financement.EtatVehicule = ReferentielRepository.EtatsVehicule.Occassion.Libelle;
                    // The odometer exists only on BienVehiculeMotorise, so other asset types leave
                    // KilometrageCompteur unset.
                    BienVehiculeMotorise bienVehiculeMotorise = tarif.Bien as BienVehiculeMotorise;

                    if (bienVehiculeMotorise != null)
                    {
                        resultat.Financement.KilometrageCompteur = bienVehiculeMotorise.KilometrageCompteur;
                    }

                    resultat.Financement.DateMiseEnCirculation = tarif.Bien.DateMiseEnCirculation;
                }
                else
                {
                    resultat.Financement.EtatVehicule = ReferentielRepository.EtatsVehicule.Neuf.Libelle;
                    resultat.Financement.KilometrageCompteur = 0;
                    resultat.Financement.DateMiseEnCirculation = null;
                }
            }

            // Model data comes first. A CO2 value of 0 is treated as not set, and the model's
            // power, CO2 and energy are copied only when present.
            if (tarif.Bien.Modele != null)
            {
                if (tarif.Bien.Modele.Puissance != null)
                {
                    resultat.Financement.PuissanceFiscale = tarif.Bien.Modele.Puissance.Value.ToString();
                }

                if (tarif.Bien.Modele.Co2 != 0)
                {
                    resultat.Financement.TauxCO2 = tarif.Bien.Modele.Co2.ToString();
                }

                // The catalogue price is copied as text whenever a model exists.
                resultat.Financement.PrixCatalogue = tarif.Bien.Modele.PrixCatalogue.ToString();

                if (tarif.Bien.Modele.Energie != null)
                {
                    resultat.Financement.TypeEnergie = tarif.Bien.Modele.Energie.Libelle;
                }

                // For a motorised vehicle, the vehicle's own CO2 rate, energy and fiscal power
                // fill only the fields the model left empty; they never override model data.
                var bienMotorise = tarif.Bien as BienVehiculeMotorise;

                if (bienMotorise != null)
                {
                    if (string.IsNullOrEmpty(resultat.Financement.TauxCO2) && bienMotorise.TxCO2 != null)
                    {
                        resultat.Financement.TauxCO2 = bienMotorise.TxCO2.ToString();
                    }

                    if (string.IsNullOrEmpty(resultat.Financement.TypeEnergie) && bienMotorise.Energie != null)
                    {
                        resultat.Financement.TypeEnergie = bienMotorise.Energie.Libelle;
                    }

                    if (string.IsNullOrEmpty(resultat.Financement.PuissanceFiscale) && bienMotorise.PuissanceFiscale != null)
                    {
                        resultat.Financement.PuissanceFiscale = bienMotorise.PuissanceFiscale.ToString();
                    }
                }
            }

            // The registration and serial numbers are read from the asset even when no model
            // exists.
            resultat.Financement.Immatriculation = tarif.Bien.NumeroImmat;
            resultat.Financement.NumeroSerie = tarif.Bien.NumeroSerie;

            // The comment block is always created. Its seller fields stay unset when there is no
            // EKIP seller.
            resultat.Commentaire = new CommentaireModel();

            TiersVendeurEKIP vendeurEKIP = tarif.VendeurEKIP;

            // A missing nested seller record or a missing mobile number both give an empty phone
            // number.
            if (vendeurEKIP != null)
            {
                // Telephone
                string telPortable = vendeurEKIP.VendeurEKIP == null ? string.Empty : vendeurEKIP.VendeurEKIP.TelPortable ?? string.Empty;
                resultat.Commentaire.TelephoneVendeur = telPortable;

                resultat.Commentaire.NomVendeur = vendeurEKIP.Nom;
                resultat.Commentaire.PrenomVendeur = vendeurEKIP.Prenom;
                // Builds "first name", then " name" and " maiden name" only when each is
                // non-empty. For example, first name P and name N with no maiden name give "P N".
                resultat.Commentaire.LibelleVendeur = string.Format("{0}{1}{2}", vendeurEKIP.Prenom, string.IsNullOrEmpty(vendeurEKIP.Nom) ? "" : " " + vendeurEKIP.Nom, string.IsNullOrEmpty(vendeurEKIP.NomJeuneFille) ? "" : " " + vendeurEKIP.NomJeuneFille);
                // The phone part is appended only when the number exists. It is prefixed by a
                // space unless the label is still empty, so "P N" with phone T gives "P N Tél T",
                // and a seller with no names gives "Tél T".
                resultat.Commentaire.LibelleVendeur += (string.IsNullOrEmpty(telPortable) ? "" : (string.IsNullOrEmpty(resultat.Commentaire.LibelleVendeur) ? "Tél " + telPortable : " Tél " + telPortable));
            }

            // The seller block is shown only when the built label is non-empty.
            resultat.Commentaire.DoitAfficherVendeur = !string.IsNullOrEmpty(resultat.Commentaire.LibelleVendeur);
            resultat.Commentaire.CommentaireVendeur = tarif.Commentaire;
            resultat.Commentaire.CommentaireAgence = tarif.CommentaireDecision;

            // The manager model is always created. AGestionnaire is true only when the manager
            // exists and has a non-empty login.
            resultat.Gestionnaire = new GestionnaireModel();
            TiersGestionnaire responsable = tarif.Gestionnaire;

            if (responsable != null)
            {
                resultat.Gestionnaire.Login = responsable.Login;
                resultat.Gestionnaire.Nom = responsable.Nom;
                resultat.Gestionnaire.Prenom = responsable.Prenom;
                resultat.Gestionnaire.AGestionnaire = !string.IsNullOrEmpty(responsable.Login);
                resultat.Gestionnaire.AdresseMail = responsable.AdresseMail;
            }

            // Infos sur les paliers
            resultat.ListPalier = tarif.EcheancierApparent.Paliers.OrderBy(x => x.NumeroOrdre)
                                       .Select(p => new PalierModel { Occurence = p.NombreMois, Periodicite = ReferentielRepository.ProduitFinancierContainer.EstCredit(typeFinancement.ProduitFinancier) ? GlobalResources.Echeances : GlobalResources.Loyers, MontantAvecPrestationTTC = p.ValeurMensuelAvecPrestation })
                                       .ToList();

            // Récupération correcte de la liste des prestations
            resultat.ListPrestation = GetPrestationModel(tarif);

            // When a promotional policy code is set, it is appended to the policy code with a
            // dash, for example "P1-PR2".
            resultat.CodePolitiquePrestation = tarif.CodePolitiquePrestation;

            if (!string.IsNullOrEmpty(tarif.CodePolitiquePrestationPromo))
            {
                resultat.CodePolitiquePrestation = resultat.CodePolitiquePrestation + "-" + tarif.CodePolitiquePrestationPromo;
            }

            // Infos sur les tiers
            resultat.ListTiers = new List<TiersModel>();

            // Récupère le contractant
            TiersModel contractant = ToTiersModel(tarif.Contractant, tarif, convertContext.EstEnModeAgence);

            // Sert de référence aux infos sur les RIB
            bool tiersEstUneEntreprise = false;

            if (contractant != null)
            {
                // Computes the flag that controls whether the co-contractant and the caution get a
                // RIB line. It is true when the contractant's type is not a company and not a
                // non-salaried individual with a professional-use value set on the asset. The
                // contractant always gets its RIB.
                tiersEstUneEntreprise = !ReferentielRepository.TypesTiers.EstEntreprise(tarif.Contractant.Tiers.CodeTypeTiers) && !(ReferentielRepository.TypesTiers.EstPersonnePhysiqueNonSalarie(tarif.Contractant.Tiers.CodeTypeTiers) && tarif.Bien.UsagePro.HasValue);

                contractant.Role = ReferentielRepository.RolesTiers.Contractant.Libelle;
                contractant.EstContractant = true;
                contractant.Rib = FormatRibAvecPayeur(tarif.Contractant);
                // DoitAfficherRib is false only when FormatRibAvecPayeur returns the empty string,
                // which happens when the tiers has no RIB.
                contractant.DoitAfficherRib = contractant.Rib != string.Empty;
                resultat.ListTiers.Add(contractant);
            }

            // Récupère le coContractant
            TiersModel coContractant = ToTiersModel(tarif.CoContractant, tarif, convertContext.EstEnModeAgence);

            if (coContractant != null)
            {
                string value = "";
                ITypeRelationTiers typeRelationTiers;

                // The relation type, when set and known, is appended to the role in parentheses,
                // for example "Co-contractant (label)". An unknown or missing relation leaves the
                // plain role.
                if (tarif.CoContractant.TypeRelationTiers != null
                    && ReferentielRepository.TypesRelationTiers.TryGet(tarif.CoContractant.TypeRelationTiers.Code, out typeRelationTiers))
                {
                    value = string.Format(" ({0})", typeRelationTiers.Libelle);
                }

                coContractant.Role = ReferentielRepository.RolesTiers.CoContractant.Libelle + value;

                if (tiersEstUneEntreprise)
                {
                    coContractant.Rib = FormatRibAvecPayeur(tarif.CoContractant);
                    coContractant.DoitAfficherRib = coContractant.Rib != string.Empty;
                }

                resultat.ListTiers.Add(coContractant);
            }

            // Récupère la Caution
            TiersModel caution = ToTiersModel(tarif.Caution, tarif, convertContext.EstEnModeAgence);

            if (caution != null)
            {
                string value = "";
                ITypeRelationTiers typeRelationTiers;

                if (tarif.Caution.TypeRelationTiers != null
                    && ReferentielRepository.TypesRelationTiers.TryGet(tarif.Caution.TypeRelationTiers.Code, out typeRelationTiers))
                {
                    value = string.Format(" ({0})", typeRelationTiers.Libelle);
                }

                // The caution follows the same rules as the co-contractant: a role suffix from its
                // relation type, and a RIB only under the flag computed for the contractant.
                caution.Role = ReferentielRepository.RolesTiers.Caution.Libelle + value;

                if (tiersEstUneEntreprise)
                {
                    caution.Rib = FormatRibAvecPayeur(tarif.Caution);
                    caution.DoitAfficherRib = caution.Rib != string.Empty;
                }

                resultat.ListTiers.Add(caution);
            }

            // Infos EPURATION CNIL
            var detailsTransfertEkip = string.IsNullOrEmpty(tarif.CodeResultatTransfert) ? tarif.DetailTransfertEkip : tarif.CodeResultatTransfert + " " + tarif.DetailTransfertEkip;

            // The transfer result code, when present, is prefixed with a space before the detail.
            // The text is then re-wrapped at 45 characters, with existing line breaks flattened
            // and a dash marking forced cuts.
            if (!string.IsNullOrEmpty(detailsTransfertEkip))
            {
                detailsTransfertEkip = SplitAfter(detailsTransfertEkip, 45, '-', true);
            }

            // The CNIL block copies the targeting rule and its dates unchanged; only the transfer
            // detail is reformatted.
            resultat.EpurationCNIL = new EpurationCNILModel
                {
                    CodeRG = tarif.CodeRegleCiblage,
                    DateDeclenchement = tarif.DateMajCiblage,
                    DateEpurationAutomatique = tarif.DatePrevueEpuration,
                    DateInformation = tarif.DatePrevueInfoAgence,
                    DateTransfert = tarif.DateTransfertEkip,
                    DateTransfertAutomatique = tarif.DatePrevueTransfertEkip,
                    DetailTransfertEkip = detailsTransfertEkip
                };

            // In agency mode the external reference, when set, is appended with a slash, for
            // example "123/EXT".
            resultat.TarifIdentifiants = tarifBOWrapper.TarifIdentifiant.ToString();

            if (convertContext.EstEnModeAgence && string.IsNullOrEmpty(tarifBOWrapper.TarifBO.ReferenceExterne) == false)
            {
                resultat.TarifIdentifiants = resultat.TarifIdentifiants + "/" + tarifBOWrapper.TarifBO.ReferenceExterne;
            }

            resultat.SocieteGestion = tarifBOWrapper.TarifBO.CodeSocieteGestion;

            // The supplier is shown only when its tiers has a first company name.
            if (tarifBOWrapper.TarifBO.Fournisseur != null && tarifBOWrapper.TarifBO.Fournisseur.Tiers != null && !string.IsNullOrEmpty(tarifBOWrapper.TarifBO.Fournisseur.Tiers.RaisonSociale1))
            {
                resultat.RaisonSocialeFournisseur = tarifBOWrapper.TarifBO.Fournisseur.Tiers.RaisonSociale1;
                resultat.CodeTiersFournisseur = tarifBOWrapper.TarifBO.Fournisseur.Tiers.CodeConcession;
            }

            // For the SMT network the supplier comes from the configured parameter instead, and
            // its company name is fetched through a service call. This overrides any supplier set
            // just above.
            if (tarif.CodeReseau == "SMT")
            {
                resultat.CodeTiersFournisseur = ReferentielRepository.ParametreContainer.CodeFournisseurSmart.Value;
                Fournisseur fournisseur = ServiceMetierTelefi.PortefeuilleGetFournisseur(resultat.CodeTiersFournisseur);
                resultat.RaisonSocialeFournisseur = fournisseur.RaisonSociale1;
            }

            // Builds "name first-name phone" separated by spaces. Missing parts leave their spaces
            // in place.
            if (tarifBOWrapper.TarifBO.VendeurEKIP != null)
            {
                string telephonePortable = tarifBOWrapper.TarifBO.VendeurEKIP.VendeurEKIP == null ? string.Empty : tarifBOWrapper.TarifBO.VendeurEKIP.VendeurEKIP.TelPortable ?? string.Empty;
                resultat.Vendeur = tarifBOWrapper.TarifBO.VendeurEKIP.Nom + " " + tarifBOWrapper.TarifBO.VendeurEKIP.Prenom + " " + telephonePortable;
            }

            // Alerts are sorted by their type label and converted one by one. When the list is
            // null or empty, an empty bindable collection is used, so the view never sees null.
            if (!tarifBOWrapper.TarifBO.ListeAlertes.IsNullOrEmpty())
            {
                resultat.Alertes = tarifBOWrapper.TarifBO.ListeAlertes.OrderBy(a => a.Type.Libelle).ToBindableCollection(ToAlerteModel);
            }
            else
            {
                resultat.Alertes = new BindableCollection<AlerteModel>();
            }

            // Récupère les infos sur les gages
            var gagesAEtudier = new List<string>();
            if (!string.IsNullOrEmpty(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.PreconisationGage.ToTexteAAfficher()))
            {
                gagesAEtudier.Add(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.PreconisationGage.ToTexteAAfficher());
            }

            if (!string.IsNullOrEmpty(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.IntentionGarantir.ToTexteAAfficher()))
            {
                gagesAEtudier.Add(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.IntentionGarantir.ToTexteAAfficher());
            }

            if (!string.IsNullOrEmpty(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.GagePris.ToTexteAAfficher()))
            {
                gagesAEtudier.Add(tarifBOWrapper.TarifBO.TarificationAlertesManipulateur.GagePris.ToTexteAAfficher());
            }

            resultat.Gages = string.Empty;

            return resultat;
        }

        /// <summary>
        /// Converti les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en avenant
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <param name="utilisateur"></param>
        /// <param name="getGestionnairesPossibles"></param>
        /// <returns></returns>
        public static PorteFeuilleAgence ToPorteFeuilleAgence(this CritereRechercheAffaires critereRechercheAffaires, Utilisateur utilisateur, Func<List<Utilisateur>> getGestionnairesPossibles)
        {
            // A null user is accepted. It then gets no manager reassignment, an empty manager code
            // and agencies chosen by the null-user rules of ToAgenceModel.
            bool aUtilisateurRenseigne = utilisateur != null;
            bool activiteReaffectationGestionnaire = aUtilisateurRenseigne && utilisateur.IsActif_ReaffectationGestionnaire;

            List<AgenceModel> listAgences = critereRechercheAffaires.ToAgenceModel(utilisateur);

            // The manager list is fetched eagerly, with a single call to the delegate. This
            // happens only when the user may reassign managers and a delegate was supplied;
            // otherwise the list is empty.
            BindableCollection<UtilisateurModel> listGestionnairesPossibles =
                activiteReaffectationGestionnaire && getGestionnairesPossibles != null
                    ? getGestionnairesPossibles.Invoke().ToBindableCollection(ToUtilisateurModel)
                    : new BindableCollection<UtilisateurModel>();

            // PhaseCode falls back to 0 when the criteria carry no phase. Every phase from the
            // referentiel is offered, and the logged-in user's login becomes the default manager
            // code.
            return new PorteFeuilleAgence(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code,
                ConcessionCode = critereRechercheAffaires.ConcessionCode,
                ListTypePhases = new BindableCollection<ITypePhase>(ReferentielRepository.TypePhases.GetAll()),
                ListAgence = new BindableCollection<AgenceModel>(listAgences),
                PeutSelectionnerGestionnaire = activiteReaffectationGestionnaire,
                GestionnaireCode = aUtilisateurRenseigne ? utilisateur.Login : string.Empty,
                GestionnairesPossibles = listGestionnairesPossibles
            };
        }

        /// <summary>
        /// Converti les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en concession
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <param name="rechercheEnCoursExclusivement"></param>
        /// <returns></returns>
        public static PorteFeuilleApporteur ToPorteFeuilleApporteur(this CritereRechercheAffaires critereRechercheAffaires, bool rechercheEnCoursExclusivement = false)
        {
            // The filter starts from the criteria's period and phase. Without a phase, the phase
            // code is 0.
            PorteFeuilleApporteur porteFeuilleApporteur = new PorteFeuilleApporteur(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code
            };

            // The phase selector is filled only for normal searches. When only in-progress files
            // are wanted, ListTypePhases is left as constructed, because the phase is then forced
            // by ToCritereRechercheAffaires.
            if (!rechercheEnCoursExclusivement)
            {
                porteFeuilleApporteur.ListTypePhases = new BindableCollection<ITypePhase>(new[]
                {
                    ReferentielRepository.TypePhases.EnCours,
                    ReferentielRepository.TypePhases.EnEtude
                });
            }

            return porteFeuilleApporteur;
        }

        /// <summary>
        /// Converti les informations de la vue en critère de recherche des affaires dans le cas d'une concession multi-site
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <param name="utilisateur"></param>
        /// <param name="getGestionnairesPossibles"></param>
        /// <returns></returns>
        public static PorteFeuilleApporteurMultiSite ToPorteFeuilleConcessionMultiSite(this CritereRechercheAffaires critereRechercheAffaires, Utilisateur utilisateur, Func<List<Utilisateur>> getGestionnairesPossibles)
        {
            // A single user right drives both the agency list and the web-files default.
            var aUtilisateurRenseigne = utilisateur != null;
            bool peutAfficherListService = aUtilisateurRenseigne && utilisateur.IsActif_ConsulterAffairesParAgenceNonInterne;
            bool affairesWeb = aUtilisateurRenseigne && utilisateur.IsActif_ConsulterAffairesParAgenceNonInterne;

            // Agencies are listed only when the user holds that right; otherwise the list is empty
            // and hidden.
            List<AgenceModel> listAgences = peutAfficherListService
                ? critereRechercheAffaires.ToAgenceModel(utilisateur) : new List<AgenceModel>();

            if (listAgences != null)
            {
                // Unlike the agency portfolio, every listed agency starts selected, overriding the
                // default-service or criteria selection done by ToAgenceModel.
                listAgences.ForEach(x => x.EstSelectionnee = true);
            }

            // Manager selection is always disabled in multi-site mode, and the manager list is
            // always empty, while GestionnaireCode still defaults to the user's login.
            bool peutSelectionnerGestionnaire = false;

            BindableCollection<UtilisateurModel> listGestionnairesPossibles = new BindableCollection<UtilisateurModel>();

            return new PorteFeuilleApporteurMultiSite(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code,
                ConcessionCode = critereRechercheAffaires.ConcessionCode,
                ListTypePhases = new BindableCollection<ITypePhase>(new[]{
                    ReferentielRepository.TypePhases.EnCours,
                    ReferentielRepository.TypePhases.EnEtude}),
                PeutAfficherListService = peutAfficherListService,
                ListAgence = new BindableCollection<AgenceModel>(listAgences),
                PeutSelectionnerGestionnaire = peutSelectionnerGestionnaire,
                GestionnaireCode = aUtilisateurRenseigne ? utilisateur.Login : string.Empty,
                GestionnairesPossibles = listGestionnairesPossibles,
                AffairesWeb = affairesWeb
            };
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en agence
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <returns></returns>
        public static PorteFeuilleRechercheAffaire ToPorteFeuilleRechercheAgence(this CritereRechercheAffaires critereRechercheAffaires)
        {
            // Advanced agency search offers only the En étude and Transférée EKIP phases.
            BindableCollection<ITypePhase> typePhases = new BindableCollection<ITypePhase>(new[]{
                ReferentielRepository.TypePhases.EnEtude,
                ReferentielRepository.TypePhases.TransfereeEkip}) { };

            // The criteria's contractant becomes the client-name field, alongside SIREN, file and
            // project numbers.
            return new PorteFeuilleRechercheAffaire(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code,
                NomClient = critereRechercheAffaires.Contractant,
                NumeroSiren = critereRechercheAffaires.NumeroSiren,
                NumeroAffaire = critereRechercheAffaires.NumeroAffaire,
                ListTypePhases = typePhases,
                NumeroProjet = critereRechercheAffaires.NumeroProjet
            };
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en antérioritée des tiers gestionnaires
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <returns></returns>
        public static PorteFeuilleRechercheAnterioriteTiersGestionnaireModel ToPorteFeuilleRechercheAnterioriteTiersGestionnaire(this CritereRechercheAffaires critereRechercheAffaires)
        {
            // No period is given: both dates are passed as null, and only the contractant name is
            // carried over.
            return new PorteFeuilleRechercheAnterioriteTiersGestionnaireModel(null, null)
            {
                ContractantNom = critereRechercheAffaires.Contractant
            };
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en concession
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <param name="rechercheEnCoursExclusivement"></param>
        /// <returns></returns>
        public static PorteFeuilleRechercheAffaire ToPorteFeuilleRechercheConcession(this CritereRechercheAffaires critereRechercheAffaires, bool rechercheEnCoursExclusivement = false)
        {
            PorteFeuilleRechercheAffaire porteFeuilleRechercheAffaire = new PorteFeuilleRechercheAffaire(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code,
                NomClient = critereRechercheAffaires.Contractant,
                NumeroAffaire = critereRechercheAffaires.NumeroAffaire
            };

            // Same pattern as ToPorteFeuilleApporteur: the En cours and En étude phase choices are
            // added only when the search is not restricted to in-progress files.
            if (!rechercheEnCoursExclusivement)
            {
                porteFeuilleRechercheAffaire.ListTypePhases = new BindableCollection<ITypePhase>(new[]
                                                                  {
                                                                      ReferentielRepository.TypePhases.EnCours,
                                                                      ReferentielRepository.TypePhases.EnEtude
                                                                  });
            }

            return porteFeuilleRechercheAffaire;
        }

        /// <summary>
        /// Convertie les informations de la vue en critère de recherche des affaires dans le cas d'une recherche multicritère en concession multi-site
        /// </summary>
        /// <param name="critereRechercheAffaires"></param>
        /// <returns></returns>
        public static PorteFeuilleRechercheAffaire ToPorteFeuilleRechercheConcessionMultiSite(this CritereRechercheAffaires critereRechercheAffaires)
        {
            // Multi-site advanced search always offers En cours and En étude, with no restriction
            // flag.
            BindableCollection<ITypePhase> typePhases = new BindableCollection<ITypePhase>(new[]
            {
                ReferentielRepository.TypePhases.EnCours,
                ReferentielRepository.TypePhases.EnEtude
            });

            return new PorteFeuilleRechercheAffaire(critereRechercheAffaires.DateDebutPeriode, critereRechercheAffaires.DateFinPeriode)
            {
                PhaseCode = critereRechercheAffaires.TypePhase == null ? 0 : critereRechercheAffaires.TypePhase.Code,
                NomClient = critereRechercheAffaires.Contractant,
                NumeroAffaire = critereRechercheAffaires.NumeroAffaire,
                ListTypePhases = typePhases
            };
        }

        /// <summary>
        /// Converti <see cref="StatutHisto"/> en <see cref="StatutHistoModel"/>
        /// </summary>
        /// <param name="statutHisto"></param>
        /// <returns></returns>
        public static StatutHistoModel ToStatutHistoModel(this StatutHisto statutHisto)
        {
            if (statutHisto == null)
            {
                return null;
            }

            // An unknown status code leaves both the code and the label parts of the summary
            // empty.
            IStatut statut = ReferentielRepository.Statuts.Get(statutHisto.CodeStatut);
            bool aStatutRenseigne = statut != null;

            // The summary reads as "<date> : <code> (<agency label>) : <author>", for example
            // "<date> : C1 (Label) : Name". The agency wording is used whatever the display mode.
            string resume = string.Format(
                "{0} : {1} ({2}) : {3}",
                statutHisto.DateCreation,
                aStatutRenseigne ? statut.Code : string.Empty,
                aStatutRenseigne ? statut.LibelleAgence : string.Empty,
                statutHisto.NomCreation);

            return new StatutHistoModel
            {
                Id = statutHisto.Id,
                IdTarification = statutHisto.IdTarification,
                LoginCreation = statutHisto.LoginCreation,
                DateCreation = statutHisto.DateCreation,
                Resume = resume,
            };
        }

        /// <summary>
        /// Converti <see cref="TiersTarification"/> en <see cref="TiersModel"/>
        /// </summary>
        /// <param name="tiers"></param>
        /// <param name="tarif"></param>
        /// <param name="estEnModeAgence"></param>
        /// <returns></returns>
        public static TiersModel ToTiersModel(this TiersTarification tiers, Tarif tarif, bool estEnModeAgence)
        {
            // Returns null when either the tarification tiers or its inner tiers is missing;
            // callers rely on this to skip absent parties.
            if (tiers == null || tiers.Tiers == null)
            {
                return null;
            }

            // Any tiers that is not a TiersEntreprise is treated as a TiersParticulier further
            // down and cast to that type. PPNS is a second, independent test used for the extra
            // professional fields.
            bool estUneEntreprise = tiers.Tiers is TiersEntreprise;
            bool estUnePPNS = tiers.Tiers is TiersPPNS;

            // Converti les données générales du tiers BO en objet model d'un tiers
            TiersModel tiersModel = new TiersModel
            {
                Telephone1 = tiers.Tiers.NumTelephoneFixe,
                Telephone2 = tiers.Tiers.NumTelephonePortable,
                Email = tiers.Tiers.AdresseEmail,
                EstUneEntreprise = estUneEntreprise,
                AnterioriteTiers = tiers.Tiers.IdTiersAnt ?? 0,
            };

            // Converti les infos supplémentaires d'un tiers selon son type
            {
                // Convertie le RIB
                if (tiers.Tiers.RIB != null)
                {
                    // The IBAN block is flagged for display as soon as a RIB object exists. The
                    // formatted text is filled only when the BIC or the IBAN is non-empty.
                    tiersModel.DoitAfficherIban = true;

                    if (!string.IsNullOrEmpty(tiers.Tiers.RIB.Bic) || !string.IsNullOrEmpty(tiers.Tiers.RIB.Iban))
                    {
                        // Produces "BIC - IBAN", with the IBAN laid out by the standard IBAN
                        // display formatter.
                        tiersModel.Iban = string.Format("{0} - {1}", tiers.Tiers.RIB.Bic, string.Format(new FormatAffichageIbanStandard(), "{0}", tiers.Tiers.RIB.Iban));
                    }

                    // Convertie le dernier mandat SEPA du tarif s'il existe
                    if (tarif != null && tarif.ListMandats != null && tarif.ListMandats.Count > 0 && tarif.ListMandats.First() != null && tarif.ListMandats.Any(m => m.CodeTiers == tiers.Tiers.CodeTiers))
                    {
                        // Among the tariff's mandates for this tiers code, the most recently
                        // created one is used. Its history, when present, gives the most recent
                        // status entry.
                        Mandat mandat = tarif.ListMandats.Where(m => m.CodeTiers == tiers.Tiers.CodeTiers).OrderByDescending(m => m.DateCreation).First();

                        MandatHisto histo = mandat.ListMandatsHisto != null ? mandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).FirstOrDefault() : null;

                        var stringBuilder = new StringBuilder();
                        // The text starts with the mandate's RUM. The status wording, date, login
                        // and status code are appended only when the mandate has a creation date
                        // and a history entry exists.
                        stringBuilder.Append(mandat.NoRum);

                        if (mandat.DateCreation != null && histo != null)
                        {
                            // The four status checks are tested in order, and at most one wording
                            // is appended. A status matching none of them leaves only the date
                            // that follows.
                            if (ReferentielRepository.StatutsMandat.EstAnnule(histo.CodeStatut))
                            {
                                stringBuilder.Append(" annulé le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstResilie(histo.CodeStatut))
                            {
                                stringBuilder.Append(" résilié le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstEnEtude(histo.CodeStatut))
                            {
                                stringBuilder.Append(" créé le ");
                            }
                            else if (ReferentielRepository.StatutsMandat.EstEnExploitation(histo.CodeStatut))
                            {
                                stringBuilder.Append(" en exploitation le ");
                            }

                            // The date and "signé le" both come from the latest history entry, so
                            // a mandate in exploitation reads "<RUM> en exploitation le D par L
                            // (code), signé le D" with the same date twice.
                            stringBuilder.Append(histo.DateCreation.Value.ToShortDateString());
                            stringBuilder.Append(" par ");
                            stringBuilder.Append(histo.CodeLoginCreation);

                            // Et le statut en cours
                            stringBuilder.Append(" (");
                            stringBuilder.Append(histo.CodeStatut);
                            stringBuilder.Append(")");

                            if (ReferentielRepository.StatutsMandat.EstEnExploitation(histo.CodeStatut))
                            {
                                stringBuilder.Append(", signé le ");
                                stringBuilder.Append(histo.DateCreation.Value.ToShortDateString());
                            }
                        }

                        tiersModel.Rum = stringBuilder.ToString();
                    }
                }

                // Convertie l'adresse
                if (tiers.Tiers.AdresseTiers != null)
                {
                    // The address is "number line1 line2" and the city is "postcode commune";
                    // missing parts leave empty gaps between the spaces.
                    tiersModel.Adresse = string.Format("{0} {1} {2}", tiers.Tiers.AdresseTiers.NumeroRue, tiers.Tiers.AdresseTiers.Adresse1, tiers.Tiers.AdresseTiers.Adresse2);
                    tiersModel.Ville = string.Format("{0} {1}", tiers.Tiers.AdresseTiers.CodePostal, tiers.Tiers.AdresseTiers.LibelleCommune);
                }

                // Convertie les infos pour une personne physique
                if (!estUneEntreprise)
                {
                    TiersParticulier tiersParticulier = (TiersParticulier)tiers.Tiers;

                    tiersModel.QuestionnaireDeSanteRequis = tiersParticulier.QuestionnaireDeSanteRequis;
                    // A null questionnaire flag is shown as No, as is false; only true shows Yes.
                    tiersModel.QuestionnaireDeSanteRequisLibelle = !tiersModel.QuestionnaireDeSanteRequis.HasValue || !tiersModel.QuestionnaireDeSanteRequis.Value
                                                                      ? Resources.LocalResource.Portefeuille.Portefeuille02Resource.Non
                                                                      : Resources.LocalResource.Portefeuille.Portefeuille02Resource.Oui;

                    // The reasons are listed only when a questionnaire is required and at least
                    // one reason exists. They are joined with ", " inside the localised
                    // mandatory-questionnaire text.
                    if (tiersParticulier.QuestionnaireDeSanteRequis.GetValueOrDefault() && !tiers.LibelleMotifs.IsNullOrEmpty())
                    {
                        tiersModel.QuestionnaireDeSanteMotifsLibelle = string.Format(
                            Resources.LocalResource.Portefeuille.Portefeuille02Resource.QsObligatoire,
                            tiers.LibelleMotifs.Select(x => x).Aggregate((i, j) => i + ", " + j));
                    }

                    // Récupère la civilité
                    string civiliteLibelle = string.Empty;

                    ICivilite civilite;
                    // The civility label, the Madame flag and the maiden name are filled only when
                    // the civility code resolves; an unknown code leaves all three unset.
                    if (ReferentielRepository.Civilites.TryGet(tiersParticulier.Civilite, out civilite))
                    {
                        civiliteLibelle = civilite.Libelle;
                        tiersModel.EstMadame = ReferentielRepository.Civilites.EstMadame(civilite);
                        tiersModel.NomJeuneFille = tiersParticulier.NomJeuneFille;
                    }

                    // Génére le libélle pour la vue 2
                    tiersModel.LibelleTiersPersonnePhysique = string.Format("{0} {1} {2}", civiliteLibelle, tiersParticulier.Nom, tiersParticulier.Prenom);

                    IPays pays;
                    // Fiscal residence is filled only for a resolvable ISO country code. For a
                    // PPNS it may be overwritten below by the registration country.
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(tiersParticulier.CodePaysResidenceFiscale, out pays))
                    {
                        tiersModel.PaysResidenceFiscale = pays.Libelle;
                        tiersModel.CodePaysResidenceFiscale = tiersParticulier.CodePaysResidenceFiscale;
                    }

                    tiersModel.DateNaissance = tiersParticulier.DateNaissance;

                    IPays paysNaissance;
                    // For a known country of birth, France gives "commune (postcode)" and any
                    // other country gives the country label. For an unknown code, the raw commune
                    // and the raw country code are shown instead.
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(tiersParticulier.CodePaysNaissance, out paysNaissance))
                    {
                        if (paysNaissance.EstFrance())
                        {
                            tiersModel.LieuNaissance = string.Format("{0} ({1})", tiersParticulier.CommuneNaissance, tiersParticulier.CodePostalNaissance);
                        }
                        else
                        {
                            tiersModel.LieuNaissance = paysNaissance.Libelle;
                        }

                        tiersModel.PaysNaissance = paysNaissance.Libelle;
                    }
                    else
                    {
                        tiersModel.LieuNaissance = tiersParticulier.CommuneNaissance;
                        tiersModel.PaysNaissance = tiersParticulier.CodePaysNaissance;
                    }

                    tiersModel.Nationalite = tiersParticulier.CodeNationalite;

                    // Récupère la situation familiale
                    ISituationFamiliale situationFamiliale;
                    // The lookup's result is not checked; a failed lookup leaves the out value
                    // null, which is mapped to an empty string on the next line.
                    ReferentielRepository.SituationFamiliales.TryGet(tiersParticulier.CodeSituationFamiliale, out situationFamiliale);
                    tiersModel.SituationFamiliale = situationFamiliale == null ? string.Empty : situationFamiliale.Libelle;

                    // Enfant à charge
                    tiersModel.EnfantCharge = tiersParticulier.NbEnfant.GetValueOrDefault(0);

                    // Récupère l'employeur
                    if (tiersParticulier.Employeur != null)
                    {
                        // Profession
                        IContratTravail contratTravail;
                        // The contract, profession, sector and employer name are filled only when
                        // the employment contract code resolves. With an unknown contract, all
                        // four stay unset even if the other codes are valid.
                        if (ReferentielRepository.ContratTravails.TryGet(tiersParticulier.Employeur.CodeContrat, out contratTravail))
                        {
                            tiersModel.Contrat = contratTravail.Libelle;

                            IProfession profession;

                            if (ReferentielRepository.Professions.TryGet(tiersParticulier.Employeur.CodeProfession, out profession))
                            {
                                tiersModel.Profession = profession.Libelle;
                            }

                            // Récupère le secteur
                            ISecteur secteur;
                            // An unknown sector code is shown as the raw code.
                            if (ReferentielRepository.SecteursActivite.TryGet(tiersParticulier.Employeur.CodeSecteur, out secteur))
                            {
                                tiersModel.Secteur = secteur.Libelle;
                            }
                            else
                            {
                                tiersModel.Secteur = tiersParticulier.Employeur.CodeSecteur;
                            }

                            tiersModel.Employeur = tiersParticulier.Employeur.RaisonSociale;
                            tiersModel.RaisonSociale = tiersParticulier.Employeur.RaisonSociale;
                        }

                        // Date de debut d'activité
                        if (ReferentielRepository.SousTypesTiers.EstArtisan(tiers.Tiers.CodeSousTypeTiers) || ReferentielRepository.SousTypesTiers.EstProfessionLiberale(tiers.Tiers.CodeSousTypeTiers))
                        {
                            // Both start dates come from the same employment start date. The
                            // activity date needs an artisan or liberal-profession sub-type. The
                            // professional-situation date is tested with the tiers type code
                            // passed to the particulier check.
                            tiersModel.DateDebutActivite = tiersParticulier.Employeur.DateDebutEmploi;
                        }

                        if (ReferentielRepository.SousTypesTiers.EstParticulier(tiers.Tiers.CodeTypeTiers))
                        {
                            tiersModel.DateDebutSituationPro = tiersParticulier.Employeur.DateDebutEmploi;
                        }
                    }

                    // Récupère le logement
                    if (tiersParticulier.AdresseTiers != null)
                    {
                        ISituationImmobiliere situationImmobiliere;

                        // Housing status and the move-in date are set together, and only when the
                        // owner code resolves.
                        if (ReferentielRepository.SituationImmobilieres.TryGet(tiersParticulier.AdresseTiers.CodeProprietaire, out situationImmobiliere))
                        {
                            tiersModel.SituationImmo = situationImmobiliere.Libelle;
                            tiersModel.DateSituationImmo = tiersParticulier.AdresseTiers.DateEntreeLogement;
                        }
                    }

                    // Récupère les montants des revenus
                    tiersModel.RevenuMensuel = tiersParticulier.MontantRevenus != null ? tiersParticulier.MontantRevenus.MontantRevenuMensuel.GetValueOrDefault(0) : 0;
                    // A missing income block gives 0 per month over 12 months; a present block
                    // with null values uses the same 0 and 12 defaults. The spouse's income
                    // follows the same rule.
                    tiersModel.NbMoisRevenuMensuel = tiersParticulier.MontantRevenus == null ? 12 : tiersParticulier.MontantRevenus.NbMoisRevenuMensuel.GetValueOrDefault(12);

                    tiersModel.RevenuConjoint = tiersParticulier.MontantRevenusConjoint != null ? tiersParticulier.MontantRevenusConjoint.MontantRevenuMensuel.GetValueOrDefault(0) : 0;
                    tiersModel.NbMoisRevenuConjoint = tiersParticulier.MontantRevenusConjoint == null ? 12 : tiersParticulier.MontantRevenusConjoint.NbMoisRevenuMensuel.GetValueOrDefault(12);

                    // Récupère les montants des charges
                    tiersModel.ChargesImmo = tiersParticulier.MontantChargesImmobilieres != null ? tiersParticulier.MontantChargesImmobilieres.MontantChargeMensuel : 0;
                    // A missing charge block gives 0; otherwise its monthly amount is copied.
                    tiersModel.ChargeAutre = tiersParticulier.MontantChargesAutresCharges != null ? tiersParticulier.MontantChargesAutresCharges.MontantChargeMensuel : 0;
                    tiersModel.ChargeCredit = tiersParticulier.MontantChargesAutresCredits != null ? tiersParticulier.MontantChargesAutresCredits.MontantChargeMensuel : 0;

                    tiersModel.EstPPNS = estUnePPNS;

                    if (estUnePPNS)
                    {
                        // Convertie les données pour une PPNS
                        ICodeAPE codeApe;
                        // The APE code is shown as "code-label" only when it resolves.
                        if (ReferentielRepository.CodesAPE.TryGet(((TiersPPNS)tiers.Tiers).CodeAPE, out codeApe))
                        {
                            tiersModel.APE = string.Format("{0}-{1}", codeApe.Code, codeApe.Libelle);
                        }

                        TiersPPNS tmpTiers = (TiersPPNS)tiersParticulier;
                        // SIREN is "code complement", separated by a space.
                        tiersModel.SIREN = string.Format("{0} {1}", tmpTiers.CodeSIREN, tmpTiers.ComplementSIREN);

                        // For a PPNS the registration country replaces the fiscal residence
                        // country set above, when that code resolves.
                        if (ReferentielRepository.Pays.TryGetPaysByCodeIso(tmpTiers.CodePaysImmatriculation, out pays))
                        {
                            tiersModel.PaysResidenceFiscale = pays.Libelle;
                            tiersModel.CodePaysResidenceFiscale = tmpTiers.CodePaysImmatriculation;
                        }
                    }
                }
                else
                {
                    // Convertie les infos pour une société
                    TiersEntreprise entreprise = (TiersEntreprise)tiers.Tiers;
                    // The company branch fills company data and the manager's identity, address
                    // and birthplace. The manager (Dirigeant) is dereferenced directly, so a
                    // company tiers is expected to have one.
                    tiersModel.DateCreation = entreprise.DateCreationEntreprise;
                    tiersModel.RaisonSociale = entreprise.RaisonSociale;
                    tiersModel.SIREN = string.Format("{0} {1}", entreprise.CodeSIREN, entreprise.ComplementSIREN);

                    IFormeJuridique statutJuridique;
                    if (ReferentielRepository.FormeJuridiques.TryGet(entreprise.FormeJuridique, out statutJuridique))
                    {
                        tiersModel.FormeJuridique = statutJuridique.Libelle;
                    }

                    ICodeAPE codeAPE;
                    if (ReferentielRepository.CodesAPE.TryGet(entreprise.CodeAPE, out codeAPE))
                    {
                        tiersModel.APE = string.Format("{0}-{1}", codeAPE.Code, codeAPE.Libelle);
                    }

                    // Récupère les infos sur le dirigeant
                    TiersParticulier dirigeant = entreprise.Dirigeant;

                    if (dirigeant.AdresseTiers != null)
                    {
                        tiersModel.AdresseDirigeant = string.Format("{0} {1} {2}", dirigeant.AdresseTiers.NumeroRue, dirigeant.AdresseTiers.Adresse1, dirigeant.AdresseTiers.Adresse2);
                        tiersModel.VilleDirigeant = string.Format("{0} {1}", dirigeant.AdresseTiers.CodePostal, dirigeant.AdresseTiers.LibelleCommune);
                    }

                    tiersModel.DateNaissanceDirigeant = (dirigeant).DateNaissance;

                    IPays pays;
                    // The company's registration country fills the fiscal-residence fields, as for
                    // a PPNS.
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(entreprise.CodePaysImmatriculation, out pays))
                    {
                        tiersModel.PaysResidenceFiscale = pays.Libelle;
                        tiersModel.CodePaysResidenceFiscale = entreprise.CodePaysImmatriculation;
                    }

                    IPays paysNaissance;
                    // The manager's birthplace follows the same France / other country / unknown
                    // rules as for an individual, but no separate birth country is stored.
                    if (ReferentielRepository.Pays.TryGetPaysByCodeIso(dirigeant.CodePaysNaissance, out paysNaissance))
                    {
                        if (paysNaissance.EstFrance())
                        {
                            tiersModel.LieuNaissanceDirigeant = string.Format("{0} ({1})", dirigeant.CommuneNaissance, dirigeant.CodePostalNaissance);
                        }
                        else
                        {
                            tiersModel.LieuNaissanceDirigeant = paysNaissance.Libelle;
                        }
                    }
                    else
                    {
                        tiersModel.LieuNaissanceDirigeant = dirigeant.CommuneNaissance;
                    }

                    tiersModel.Telephone1Dirigeant = (dirigeant).NumTelephoneFixe;
                    tiersModel.Telephone2Dirigeant = (dirigeant).NumTelephonePortable;
                    tiersModel.EmailDirigeant = (dirigeant).AdresseEmail;
                    // The manager label uses the raw civility code, not a referentiel label as the
                    // individual label does.
                    tiersModel.LibelleDirigeant = string.Format("{0} {1} {2}", dirigeant.Civilite, dirigeant.Nom, dirigeant.Prenom);

                    tiersModel.MontantCapital = entreprise.MontantCapital;
                    tiersModel.NombreEmployes = entreprise.NbEmploye;
                }

                return tiersModel;
            }
        }

        /// <summary>
        /// Used as the converter for the possible-managers list. A null user yields a model whose
        /// four text fields are empty strings rather than null.
        /// </summary>
        public static UtilisateurModel ToUtilisateurModel(this Utilisateur utilisateur)
        {
            var utilisateurModel = new UtilisateurModel
            {
                Login = string.Empty,
                Nom = string.Empty,
                Prenom = string.Empty,
                NomComplet = string.Empty
            };

            if (utilisateur == null)
            {
                return utilisateurModel;
            }

            utilisateurModel.Login = utilisateur.Login;
            utilisateurModel.Nom = utilisateur.Nom ?? string.Empty;
            utilisateurModel.Prenom = utilisateur.Prenom ?? string.Empty;
            // NomComplet is "name first-name" trimmed, so a missing first name gives just the name
            // without a trailing space.
            utilisateurModel.NomComplet = string.Format("{0} {1}", utilisateurModel.Nom, utilisateurModel.Prenom).Trim();
            return utilisateurModel;
        }

        /// <summary>
        /// Formate un RIB avec le statut de payeur
        /// </summary>
        /// <param name="tiersBO"></param>
        /// <returns></returns>
        private static string FormatRibAvecPayeur(TiersTarification tiersBO)
        {
            // Returns the empty string when the tiers has no RIB. Callers compare against
            // string.Empty to decide whether to show the line. The tiers' inner Tiers is
            // dereferenced, so it must be set.
            string ribModel = string.Empty;
            CoordonneesBancaires rib = tiersBO.Tiers.RIB;

            if (rib != null)
            {
                // The bank, branch, account and key are joined with single spaces, with null parts
                // replaced by empty strings.
                ribModel = string.Format(
                    "{0} {1} {2} {3}",
                    string.IsNullOrEmpty(rib.CodeBanque) ? string.Empty : rib.CodeBanque,
                    string.IsNullOrEmpty(rib.CodeGuichet) ? string.Empty : rib.CodeGuichet,
                    string.IsNullOrEmpty(rib.NumCompte) ? string.Empty : rib.NumCompte,
                    string.IsNullOrEmpty(rib.CleRIB) ? string.Empty : rib.CleRIB);

                // For the paying party, trailing spaces are trimmed and the localised payer word
                // is appended after one space.
                if (tiersBO.IsPayeur)
                {
                    ribModel = string.Format("{0} {1}", ribModel.TrimEnd(Array.Empty<char>()), Resources.LocalResource.Portefeuille.Portefeuille02Resource.Payeur);
                }
            }

            return ribModel;
        }

        /// <summary>
        /// [POC] Remplace le retour à la ligne avec le mot choisi
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="SplitCount"></param>
        /// <param name="SeparChar"></param>
        /// <param name="RemoveBreak"></param>
        /// <returns></returns>
        private static String SplitAfter(String Value, Int32 SplitCount, Char SeparChar, Boolean RemoveBreak)
        {
            // Re-wraps text so that no produced line exceeds SplitCount characters. It breaks at
            // the last space within reach, or cuts the word when no such space exists. For
            // example, with SplitCount 45, a 60-character text with spaces at indexes 20 and 50
            // breaks after index 20 and keeps the remaining 39 characters on the next line.
            String Return = String.Empty;

            // With RemoveBreak, existing line breaks become spaces, so the split below yields a
            // single line and all wrapping is recomputed.
            if (RemoveBreak) Value = Value.Replace('\n', ' ');
            var Lines = Value.Split('\n');

            for (var i = 0; i < Lines.Length; i++)
            {
                while (Lines[i].Length > SplitCount)
                {
                    // Searches backwards from index SplitCount, so a space at exactly index
                    // SplitCount still counts as a break point.
                    var SpaceIndex = Lines[i].LastIndexOf(' ', SplitCount);

                    if (SpaceIndex == -1)
                    {
                        if (SeparChar > 0)
                        {
                            // With a non-zero separator and no usable space, the method outputs
                            // the first SplitCount - 1 characters plus the separator and a line
                            // break. It then resumes at index SplitCount.
                            Return += Lines[i].Substring(0, SplitCount - 1) + SeparChar + '\n';
                            Lines[i] = Lines[i].Substring(SplitCount);
                        }
                        else
                        {
                            // With a zero separator, the whole word is kept and the break comes at
                            // the next space after the limit. If there is no later space, the rest
                            // of the line is emitted as it is.
                            var NextSpaceIndex = Lines[i].IndexOf(' ', SplitCount);

                            if (NextSpaceIndex == -1)
                            {
                                Return = Return + Lines[i];
                                Lines[i] = String.Empty;
                            }
                            else
                            {
                                Return = Return + Lines[i].Substring(0, NextSpaceIndex) + '\n';
                                Lines[i] = Lines[i].Substring(NextSpaceIndex + 1);
                            }
                        }
                    }
                    else
                    {
                        // The space used as the break point is dropped: the next line starts just
                        // after it.
                        Return = Return + Lines[i].Substring(0, SpaceIndex) + '\n';
                        Lines[i] = Lines[i].Substring(SpaceIndex + 1);
                    }
                }

                // The remaining short tail is appended. Line breaks are added between input lines
                // only, never after the last one.
                Return = Return + Lines[i];

                if (i < Lines.Length - 1)
                {
                    Return += '\n';
                }
            }

            return Return;
        }

        /// <summary>
        /// Converti un objet <see cref="TarifListEtats"/> en <see cref="AffaireEtatModel"/>
        /// </summary>
        /// <param name="etats"></param>
        /// <param name="utilisateur"></param>
        /// <returns></returns>
        private static AffaireEtatModel ToAffaireEtatModel(this TarifListEtats etats, Utilisateur utilisateur)
        {
            // The defaults describe a file with nothing special: not signed, not dematerialised,
            // no open client space, pieces awaited and no no-follow-up request. These defaults are
            // returned as they are when etats is null.
            var result = new AffaireEtatModel
            {
                EstSigneeElectroniquement = false,
                EstDematerialisee = false,
                DematerialiseeClientEspaceOuvert = false,
                EtatPiecesDeposees = Enum.GetName(typeof(TarifListEtatPiecesDeposees), TarifListEtatPiecesDeposees.Attendues),
                AfficherDemandePassageSansSuite = false
            };

            if (etats != null)
            {
                result.EstSigneeElectroniquement = etats.EstSigneeElectroniquement;
                result.EstDematerialisee = etats.EstDematerialisee;
                result.DematerialiseeClientEspaceOuvert = etats.DematerialiseeClientEspaceOuvert;
                // The pieces state is stored as its enum member name; a value that is not a
                // defined member gives null.
                result.EtatPiecesDeposees = Enum.GetName(typeof(TarifListEtatPiecesDeposees), etats.EtatPiecesDeposees);

                // Agency users see the agency's no-follow-up request flag; every other user sees
                // the dealer's. The user is dereferenced here only when etats is non-null.
                if (utilisateur.EstAgence())
                {
                    result.AfficherDemandePassageSansSuite = etats.EstDemandePassageSansSuiteAgence;
                }
                else
                {
                    result.AfficherDemandePassageSansSuite = etats.EstDemandePassageSansSuiteApporteur;
                }
            }

            return result;
        }

        /// <summary>
        /// Used as the converter for the alert collection. A null alert maps to null.
        /// </summary>
        private static AlerteModel ToAlerteModel(this TarificationAlerte tarificationAlerte)
        {
            if (tarificationAlerte == null)
            {
                return null;
            }

            // Ajoute les instances de AlerteModel à la liste des alertes
            bool aTypeRenseigne = tarificationAlerte.Type != null;

            // A non-empty text value is shown in lower case; otherwise the active flag is shown as
            // "oui" or "non". Without a type, the label, type, text and code are all empty. The
            // date falls back to the creation date when DateMaj is null.
            return new AlerteModel
            {
                Valeur = !string.IsNullOrEmpty(tarificationAlerte.TextValue) ? tarificationAlerte.TextValue.ToLower() : tarificationAlerte.Active ? "oui" : "non",
                Libelle = aTypeRenseigne ? tarificationAlerte.Type.Libelle ?? string.Empty : string.Empty,
                Type = aTypeRenseigne ? ToAlerteTypeLibelle(tarificationAlerte.Type.Type) : string.Empty,
                Date = tarificationAlerte.DateMaj.GetValueOrDefault(tarificationAlerte.DateCreation),
                Texte = aTypeRenseigne ? tarificationAlerte.Type.Texte ?? string.Empty : string.Empty,
                Code = aTypeRenseigne ? tarificationAlerte.Type.Code ?? string.Empty : string.Empty,
            };
        }

        /// <summary>
        /// Maps the three alert kinds to their localised names. Any other value throws
        /// ArgumentException, which propagates out of the alert conversion and out of
        /// ToPortefeuille02Model.
        /// </summary>
        private static string ToAlerteTypeLibelle(EAlerteType alerteType)
        {
            switch (alerteType)
            {
                case EAlerteType.Flag:
                    return GlobalResources.AlerteTypeFlag;
                case EAlerteType.Texte:
                    return GlobalResources.AlerteTypeTexte;
                case EAlerteType.Date:
                    return GlobalResources.AlerteTypeDate;
            }

            throw new ArgumentException(string.Format("Valeur non gérée '{0}'", alerteType), "alerteType");
        }

        /// <summary>
        /// Maps the five archive statuses to localised labels. Any other value throws
        /// ArgumentException, which aborts ToAffaireModel for that row.
        /// </summary>
        private static string ToArchivageStatutLibelle(EStatutArchivage statutArchivage)
        {
            switch (statutArchivage)
            {
                case EStatutArchivage.AUCUN:
                    return GlobalResources.ArchivageStatutLibelleAucun;
                case EStatutArchivage.ENCOURS:
                    return GlobalResources.ArchivageStatutLibelleEnCours;
                case EStatutArchivage.OK:
                    return GlobalResources.ArchivageStatutLibelleOk;
                case EStatutArchivage.KO:
                    return GlobalResources.ArchivageStatutLibelleKo;
                case EStatutArchivage.ARCHIVEOSCAR:
                    return GlobalResources.ArchivageStatutLibelleArchiveOscar;
            }

            throw new ArgumentException("Valeur non gérée", "statutArchivage");
        }
    }
}
