/*
 * Coordinates one tarification request, the IDemande that the orchestrator holds, across its
 * screens. It initialises the request for the chosen montage mode and forwards most asset,
 * financing-engine, service and beneficiary edits to IOrchestrateurTarification. It calls
 * IServiceMetierTelefi for quotes, bank checks, saving and document generation. Property changes
 * made here go through NotifyPropertyChange, which logs each change before passing it to the
 * orchestrator. Two flags carry state between calls: TarificationEnCoursSauvegardee is cleared
 * each time the orchestrator raises Changed and set again after a save or a transfer, and
 * DoitMettreAJourActionsPossibles makes ActionsPossibles reload after each save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Resources;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.OrchestrationTarification;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Pribenia.Telefi.Common.Exceptions;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Services
{
    /// <summary>
    /// Facade between the montage screens and the tarification orchestrator. It holds per-instance
    /// state that the orchestrator does not hold: indexed tarif snapshots for comparison, the
    /// screen validators keyed by type, the current montage and screen modes, and the saved and
    /// action-cache flags. Everything about the request itself is read back from the orchestrator
    /// on demand.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerWebRequest, ComponentServiceType.ShortName)]
    public class GestionnaireAffaire : IGestionnaireAffaire
    {
        #region Member Variables

        /// <summary>
        /// One static logger for the class, named after the declaring type found through
        /// reflection, so every instance writes to the same category.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IApplicationDateTime ApplicationDateTime;
        private readonly IGestionnaireRechercheBien GestionnaireRechercheBien;
        private readonly IOrchestrateurTarification Orchestrateur;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IServiceLoggerMetier ServiceLoggerMetier;
        private readonly IServiceMetierTelefi ServiceMetier;
        private readonly TaxeCalculateur TaxeCalculateur;
        /// <summary>
        /// Cache behind the ActionsPossibles property. It is refreshed only while
        /// DoitMettreAJourActionsPossibles is true, and it stays null until the first successful
        /// load.
        /// </summary>
        private ActionsPossibles _actionsPossibles;
        /// <summary>
        /// Tarif snapshots keyed by a caller-chosen slot index, kept in key order by the
        /// SortedDictionary. ComparatifSauvegarder overwrites a slot, and ComparatifRestaureTarif
        /// reinitialises the orchestrator from one.
        /// </summary>
        private readonly System.Collections.Generic.SortedDictionary<int, TarifBOWrapper> ComparatifTarifs;
        /// <summary>
        /// Screen validators indexed by their EcranValidateurType. Lookups for a type that has no
        /// validator make the validation methods answer false rather than throw.
        /// </summary>
        private readonly Dictionary<EcranValidateurType, IEcranValidateur> EcranValidateurs;
        private readonly IEligibiliteSignatureElectronique EligibiliteSignatureElectronique;
        #endregion Member Variables

        #region Constructeur

        /// <summary>
        /// Every dependency except taxecalculateur is null-checked and throws
        /// ArgumentNullException. Subscribing to Orchestrateur.Changed here ties this instance's
        /// saved flag to every later orchestrator change.
        /// </summary>
        public GestionnaireAffaire(IServiceMetierTelefi serviceMetier,
                                    IReferentielRepository referentielRepository,
                                    IApplicationDateTime applicationDateTime,
                                    IGestionnaireRechercheBien gestionnaireRechercheBien,
                                    IOrchestrateurTarification orchestrateur,
                                    ICollection<IEcranValidateur> ecranValidateurs,
                                    IServiceLoggerMetier serviceLoggerMetier,
                                    TaxeCalculateur taxecalculateur,
                                    IEligibiliteSignatureElectronique eligibiliteSignatureElectronique)
        {
            if(serviceMetier == null)
            {
                throw new ArgumentNullException("serviceMetier");
            }

            if(referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if(applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }

            if(gestionnaireRechercheBien == null)
            {
                throw new ArgumentNullException("gestionnaireRechercheBien");
            }

            if(orchestrateur == null)
            {
                throw new ArgumentNullException("orchestrateur");
            }

            if(ecranValidateurs == null)
            {
                throw new ArgumentNullException("ecranValidateurs");
            }

            if(serviceLoggerMetier == null)
            {
                throw new ArgumentNullException("serviceLoggerMetier");
            }

            // The null-coalescing throw checks and assigns in one step. The order of these
            // assignments has no effect because nothing is read until the constructor returns.
            this.EligibiliteSignatureElectronique = eligibiliteSignatureElectronique ?? throw new System.ArgumentNullException("eligibiliteSignatureElectronique");
            ServiceMetier = serviceMetier;
            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;
            GestionnaireRechercheBien = gestionnaireRechercheBien;
            Orchestrateur = orchestrateur;
            // From here on, any change the orchestrator reports goes through
            // Orchestrateur_Changed, which marks the tarification unsaved and re-raises Changed to
            // this class's own listeners.
            Orchestrateur.Changed += Orchestrateur_Changed;
            ServiceLoggerMetier = serviceLoggerMetier;
            TaxeCalculateur = taxecalculateur;
            ComparatifTarifs = new System.Collections.Generic.SortedDictionary<int, TarifBOWrapper>();
            EcranValidateurs = new Dictionary<EcranValidateurType, IEcranValidateur>();
            // Null entries in the injected collection are skipped. Two validators sharing one Type
            // make Dictionary.Add throw ArgumentException, so construction fails when a type is
            // registered twice.
            foreach(var ecranValidateur in ecranValidateurs.Where(v => v != null))
            {
                EcranValidateurs.Add(ecranValidateur.Type, ecranValidateur);
            }

            // A new instance starts unsaved, and ActionsPossibles is loaded on first access.
            TarificationEnCoursSauvegardee = false;
            DoitMettreAJourActionsPossibles = true;
        }

        #endregion Constructeur

        #region Events

        public event EventHandler Changed;

        /// <summary>
        /// Raises Changed with the sender replaced by this instance. It does nothing when no
        /// handler is attached.
        /// </summary>
        protected void OnChanged(EventArgs e)
        {
            if(Changed != null)
            {
                Changed(this, e);
            }
        }

        #endregion Events

        #region Proprietes

        /// <summary>
        /// Lazy cache. The first read, and the first read after a save, calls GetActionsPossibles
        /// and then clears the flag. If that load fails it returns the previous cached value, and
        /// because the flag is still cleared, no new load happens until the next save sets the flag
        /// again.
        /// </summary>
        public ActionsPossibles ActionsPossibles
        {
            get
            {
                if(DoitMettreAJourActionsPossibles)
                {
                    _actionsPossibles = GetActionsPossibles();
                    DoitMettreAJourActionsPossibles = false;
                }
                return _actionsPossibles;
            }
        }

        /// <summary>
        /// Not stored here. Each access asks the orchestrator, so the value always reflects the
        /// orchestrator's current request, including after a reinitialisation.
        /// </summary>
        public IDemande Demande
        {
            get
            {
                return Orchestrateur.GetDemande();
            }
        }

        public IMontageDossierMode MontageDossierMode { get; private set; }

        public bool PeutUtiliserFonctionsExpertes
        {
            get
            {
                return Demande.Utilisateur.PeutUtiliserFonctionsExpertes();
            }
        }

        /// <summary>
        /// True after a save, a transfer validation, or an initialisation from a tarif that already
        /// has a positive id. Orchestrateur_Changed resets it to false.
        /// </summary>
        protected bool TarificationEnCoursSauvegardee { get; set; }
        /// <summary>
        /// Set in the constructor and after each save. The ActionsPossibles getter reads it and
        /// clears it.
        /// </summary>
        private bool DoitMettreAJourActionsPossibles { get; set; }
        /// <summary>
        /// Set by Initialisation and GestionTiersDefinitModeEcran. Only
        /// GestionTiersPeutUtiliserEcranUnifie reads it, where it must equal ModeEcran.Edition.
        /// </summary>
        private ModeEcran GestionTiersModeEcranEnCours { get; set; }

        #endregion Proprietes

        #region Methodes

        #region Comparatif
        /// <summary>
        /// True only when the slot exists and holds a non-null wrapper. A slot that was stored with
        /// null counts as empty.
        /// </summary>
        public bool ComparatifASauvegarder(int index)
        {
            return ComparatifTarifs.ContainsKey(index) && ComparatifTarifs[index] != null;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller that changes it changes the stored
        /// snapshots.
        /// </summary>
        public IDictionary<int, TarifBOWrapper> ComparatifGetTarifs()
        {
            return ComparatifTarifs;
        }

        /// <summary>
        /// Reinitialises the orchestrator from a stored snapshot and takes the actors, market,
        /// policies and vendors from the current request. It runs neither the mode-specific
        /// initialisation checks nor the Try-extraction steps, and it leaves MontageDossierMode and
        /// the screen mode unchanged. An unknown index is a silent no-op.
        /// </summary>
        public void ComparatifRestaureTarif(int index)
        {
            if(!ComparatifTarifs.ContainsKey(index))
            {
                return;
            }

            Logger.Trace(m => m("Comparatif: restaure la tarif à l'index {0}", index));
            IDemande demande = Demande;

            // EstDuplication is false, so InitialisationInternal marks the tarification saved when
            // the snapshot carries a positive IdTarification. For example, a snapshot with id 4512
            // restores as saved, while a snapshot taken before any save (id 0) restores as
            // unsaved.
            var initialisationDonnees = new GestionnaireAffaireDonneesInitialisation
            {
                Utilisateur = demande.Utilisateur,
                Marche = demande.Marche,
                Apporteur = demande.Apporteur,
                Fournisseur = demande.Fournisseur,
                Repreneur = demande.Repreneur,
                SocieteGestion = demande.MetaDonneesSocieteGestion.SocieteGestion,
                Reseau = demande.MetaDonneesReseau.Reseau,
                Canal = demande.Canal,
                TarifBOWrapper = ComparatifTarifs[index],
                PolitiquesPrix = demande.MetaDonneesPolitiquePrix.PolitiquesPrix.GetPolitiquesPrix(),
                PolitiquesPrestation = demande.MetaDonneesPolitiquePrestation.PolitiquesPrestation.GetPolitiquesPrestations(),
                PeutChoisirVendeur = demande.MetaDonneesVendeur.PeutChoisirVendeur,
                Vendeurs = demande.ReferentielDemande.Vendeurs,
                EstDuplication = false
            };

            // Keeps the current request's choice about loading possible price policies, instead of
            // the fixed values that the mode-specific initialisations pass.
            bool doitChargerPolitiquesPossibles = demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible;
            InitialisationInternal(initialisationDonnees, doitChargerPolitiquesPossibles);
        }

        /// <summary>
        /// Takes the wrapper the orchestrator builds for the current tarif and stores it at the
        /// index, replacing any previous snapshot at that index.
        /// </summary>
        public void ComparatifSauvegarder(int index)
        {
            Logger.Trace(m => m("Comparatif: enregistre la tarif en cours à l'index {0} pour comparaison", index));
            TarifBOWrapper tarifBOWrapper = GetTarifBOWrapper();
            ComparatifTarifs[index] = tarifBOWrapper;
        }
        #endregion Comparatif

        /// <summary>
        /// Collects the IBAN/BIC pairs of the contractant, co-contractant and caution, sends them
        /// to the business service for checking, and then writes the bank it returns onto each
        /// tiers whose IBAN matches. A null roleTiers checks all three roles; otherwise only the
        /// matching role is checked. Any exception is logged and yields false, with messageErreur
        /// left as the empty list or as the service's messages.
        /// </summary>
        public bool DemandeControleDonneesBancaires(IRoleTiers roleTiers, out List<string> messageErreur)
        {
            IDemande demande = Demande;
            // Null role means "all roles". Each role block below is entered when this flag is true
            // or when the referential says roleTiers is that role.
            bool doitChargerToutesLesBanques = roleTiers == null;
            messageErreur = new List<string>();
            try
            {
                var retour = new List<KeyValuePair<string, string>>();
                if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                    && demande.Contractant != null && demande.Contractant.CoordonneesBancaires != null)
                {
                    // An IBAN that is empty or at most two characters long (for example "FR") is
                    // not sent. Instead the tiers' bank is cleared and the clearing is notified,
                    // so a stale bank does not stay shown.
                    if(string.IsNullOrEmpty(demande.Contractant.CoordonneesBancaires.Iban) || demande.Contractant.CoordonneesBancaires.Iban.Length <= 2)
                    {
                        demande.Contractant.CoordonneesBancaires.Banque = null;
                        NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Banque, null);
                    }
                    else
                    {
                        // The BIC code is sent as an empty string when no BIC is chosen, so the
                        // service always receives a pair.
                        var ibanbic = new KeyValuePair<string, string>(demande.Contractant.CoordonneesBancaires.Iban, demande.Contractant.CoordonneesBancaires.Bic == null ? string.Empty : demande.Contractant.CoordonneesBancaires.Bic.Code);
                        retour.Add(ibanbic);
                    }
                }

                if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                    && demande.CoContractant != null && demande.CoContractant.CoordonneesBancaires != null)
                {
                    if(string.IsNullOrEmpty(demande.CoContractant.CoordonneesBancaires.Iban) || demande.CoContractant.CoordonneesBancaires.Iban.Length <= 2)
                    {
                        demande.CoContractant.CoordonneesBancaires.Banque = null;
                        NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Banque, null);
                    }
                    else
                    {
                        var ibanbic = new KeyValuePair<string, string>(demande.CoContractant.CoordonneesBancaires.Iban, demande.CoContractant.CoordonneesBancaires.Bic == null ? string.Empty : demande.CoContractant.CoordonneesBancaires.Bic.Code);
                        retour.Add(ibanbic);
                    }
                }

                // Unlike the two blocks above, this condition also requires a non-null IBAN, so
                // for the caution a null IBAN skips the block and leaves its bank untouched.
                if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                    && demande.Caution != null && demande.Caution.CoordonneesBancaires != null && demande.Caution.CoordonneesBancaires.Iban != null)
                {
                    if(string.IsNullOrEmpty(demande.Caution.CoordonneesBancaires.Iban) || demande.Caution.CoordonneesBancaires.Iban.Length <= 2)
                    {
                        demande.Caution.CoordonneesBancaires.Banque = null;
                        NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Banque, null);
                    }
                    else
                    {
                        var ibanbic = new KeyValuePair<string, string>(demande.Caution.CoordonneesBancaires.Iban, demande.Caution.CoordonneesBancaires.Bic == null ? string.Empty : demande.Caution.CoordonneesBancaires.Bic.Code);
                        retour.Add(ibanbic);
                    }
                }

                // The organisation code sent to the service depends only on Utilisateur.IsExterne
                // here. ObtenirBicDepuisIban chooses between the same two codes by EstAgence
                // instead.
                string codeOrganisme = string.Empty;
                if(demande.Utilisateur.IsExterne)
                {
                    codeOrganisme = "OTEV";
                }
                else
                {
                    codeOrganisme = "OTEA";
                }

                // Nothing valid to check. The method returns true without calling the service and
                // without touching InformationsBancairesInvalides.
                if(retour.Count == 0)
                {
                    return true;
                }

                // The service's messages replace the empty list given to the caller, whether the
                // result is valid or not.
                var resultat = ServiceMetier.MontageDossierDemandeControleDonneesBancaires(demande.Utilisateur, retour, codeOrganisme);
                messageErreur = resultat.MessageErreurs;
                if(resultat.EstValide)
                {
                    demande.InformationsBancairesInvalides = false;

                    // Each returned item is matched back to the tiers by exact IBAN string
                    // equality, so one item can update several roles when they share an IBAN. An
                    // item with an empty IBAN gives a null bank to any tiers whose IBAN compares
                    // equal to that value.
                    if(resultat.Items.Count > 0)
                    {
                        foreach(var controle in resultat.Items)
                        {
                            ICodeBanque codeBanqueResultat = null;
                            IBanque banqueResultat = null;

                            if(!string.IsNullOrEmpty(controle.IBAN))
                            {
                                codeBanqueResultat = ReferentielRepository.CodesBanque.Get(controle.CodeBanque);
                                banqueResultat = ReferentielRepository.Banques.GetBanque(codeBanqueResultat, controle.CodeGuichet);
                            }

                            // Uses the same role filter as the collection phase, so only the roles
                            // that were sent can receive a bank.
                            if(doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                            {
                                if(string.Equals(demande.Contractant.CoordonneesBancaires.Iban, controle.IBAN))
                                {
                                    demande.Contractant.CoordonneesBancaires.Banque = banqueResultat;
                                    NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Banque, banqueResultat);
                                }
                            }
                            if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                                && demande.CoContractant != null && demande.CoContractant.CoordonneesBancaires != null)
                            {
                                if(string.Equals(demande.CoContractant.CoordonneesBancaires.Iban, controle.IBAN))
                                {
                                    demande.CoContractant.CoordonneesBancaires.Banque = banqueResultat;
                                    NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Banque, banqueResultat);
                                }
                            }
                            if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                                && demande.Caution != null && demande.Caution.CoordonneesBancaires != null)
                            {
                                if(string.Equals(demande.Caution.CoordonneesBancaires.Iban, controle.IBAN))
                                {
                                    demande.Caution.CoordonneesBancaires.Banque = banqueResultat;
                                    NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Banque, banqueResultat);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A valid answer with no items clears the bank of each selected role.
                        if(doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstContractant(roleTiers))
                        {
                            demande.Contractant.CoordonneesBancaires.Banque = null;
                            NotifyPropertyChange(d => d.Contractant.CoordonneesBancaires.Banque, null);
                        }
                        if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
                            && demande.CoContractant != null && demande.CoContractant.CoordonneesBancaires != null)
                        {
                            demande.CoContractant.CoordonneesBancaires.Banque = null;
                            NotifyPropertyChange(d => d.CoContractant.CoordonneesBancaires.Banque, null);
                        }
                        if((doitChargerToutesLesBanques || ReferentielRepository.RolesTiers.EstCaution(roleTiers))
                            && demande.Caution != null && demande.Caution.CoordonneesBancaires != null)
                        {
                            demande.Caution.CoordonneesBancaires.Banque = null;
                            NotifyPropertyChange(d => d.Caution.CoordonneesBancaires.Banque, null);
                        }
                    }
                }
                else
                {
                    // An invalid answer only raises the request's invalid-bank flag. Existing
                    // banks are left as they are, and the method returns false below.
                    demande.InformationsBancairesInvalides = true;
                }

                return resultat.EstValide;
            }
            catch(Exception ex)
            {
                Logger.Warn("Une erreur est survenue lors du contrôle du couple IBAN/BIC.", ex);
                return false;
            }
        }

        /// <summary>
        /// Picks a default financing product that is not excluded in disconnected mode. It widens
        /// the authorised-products query step by step: commercial product, financial product and
        /// financial structure first; then without the structure; then the commercial product
        /// alone; then all authorised products. The first query that yields an eligible product
        /// sets Tarif.ProduitFinancement through NotifyPropertyChange with its code.
        /// </summary>
        public void DoitChangerTypeEngagementRepriseEnModeDeconnecte()
        {
            // Fixe un produit financement valide par defaut
            Func<IList<IProduitFinancement>, IProduitFinancement> GetFirstProduitFinancementEligible = produitsFinancements =>
            {
                if(produitsFinancements.IsNullOrEmpty())
                {
                    return null;
                }

                return produitsFinancements.FirstOrDefault(pf => !DoitExclureEnModeDeconnecte(pf));
            };

            bool pfDefini = false;
            IDemande demande = Demande;

            IProduitFinancement produitFinancementChange = null;

            // Most specific query first. A null or empty list, or a list where every product is
            // excluded, gives null and falls through to the next, broader query.
            produitFinancementChange = GetFirstProduitFinancementEligible(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier, demande.Tarif.StructureFinanciere));
            if(produitFinancementChange != null)
            {
                NotifyPropertyChange(d => d.Tarif.ProduitFinancement, produitFinancementChange.Code);
                pfDefini = true;
            }

            if(!pfDefini)
            {
                // Second attempt, without the financial structure criterion.
                produitFinancementChange = GetFirstProduitFinancementEligible(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial, demande.Tarif.ProduitFinancier));
                if(produitFinancementChange != null)
                {
                    NotifyPropertyChange(d => d.Tarif.ProduitFinancement, produitFinancementChange.Code);
                    pfDefini = true;
                }
            }

            if(!pfDefini)
            {
                // Third attempt, keeping only the commercial product as criterion.
                produitFinancementChange = GetFirstProduitFinancementEligible(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises(demande.Tarif.ProduitCommercial));
                if(produitFinancementChange != null)
                {
                    NotifyPropertyChange(d => d.Tarif.ProduitFinancement, produitFinancementChange.Code);
                    pfDefini = true;
                }
            }

            if(!pfDefini)
            {
                // Last resort. When even the unfiltered list has no eligible product, the
                // referential's credit / classic-credit product is used without passing it through
                // DoitExclureEnModeDeconnecte, so a product is always notified.
                produitFinancementChange = GetFirstProduitFinancementEligible(demande.ReferentielDemande.ProduitFinancementAutorisationManager.GetProduitsFinancementAutorises()) ?? ReferentielRepository.ProduitsFinancement.Get(ReferentielRepository.ProduitCommercialRepository.Credit, ReferentielRepository.TypesFinancement.CreditClassique);
                NotifyPropertyChange(d => d.Tarif.ProduitFinancement, produitFinancementChange.Code);
            }
        }

        /// <summary>
        /// Null products are excluded. Otherwise the product's financing type is looked up by code
        /// and judged by the overload below.
        /// </summary>
        public bool DoitExclureEnModeDeconnecte(IProduitFinancement produitFinancement)
        {
            if(produitFinancement == null)
            {
                return true;
            }

            var typeFinancement = ReferentielRepository.TypesFinancement.Get(produitFinancement.TypeFinancementCode);
            return DoitExclureEnModeDeconnecte(typeFinancement);
        }

        /// <summary>
        /// A null or unknown financing type is excluded. Otherwise the decision depends only on its
        /// TypeEngagementRepriseCode, through the same referential test as the next overload.
        /// </summary>
        public bool DoitExclureEnModeDeconnecte(ITypeFinancement typeFinancement)
        {
            if(typeFinancement == null)
            {
                return true;
            }

            return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(typeFinancement.TypeEngagementRepriseCode);
        }

        /// <summary>
        /// Excludes a null value and any type of engagement reprise that the referential marks as a
        /// reprise by the management company.
        /// </summary>
        public bool DoitExclureEnModeDeconnecte(ITypeEngagementReprise typeEngagementReprise)
        {
            if(typeEngagementReprise == null)
            {
                return true;
            }

            return ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(typeEngagementReprise);
        }

        /// <summary>
        /// Concession and anonymous modes never require the full check. In other modes the full
        /// check applies once the request status is transferred to the agency or beyond.
        /// </summary>
        public bool DoitValiderTouteLaTarificationPourSauvegarder()
        {
            if(ReferentielRepository.MontageDossierModes.EstModeConcession(MontageDossierMode) || ReferentielRepository.MontageDossierModes.EstModeAnonyme(MontageDossierMode))
            {
                return false;
            }

            return EstTarificationEnCoursTransfereeOuPlus();
        }

        /// <summary>
        /// Saves first when the tarification is not saved yet, so Tarif.Identifiants carries the id
        /// the quote is generated from. The duration is passed to the service as given.
        /// </summary>
        public void EditerDevisTarificationEnCours(int dureeValidite)
        {
            if(!EstTarificationEnCoursSauvegardee())
            {
                SauvegarderTarificationAvecRetour();
            }
            else
            {
                GetTarifBOWrapper();
            }

            // The service call runs inside OuvreFichier, which opens the returned file path and
            // logs and rethrows any failure.
            OuvreFichier(s => s.EditerDevis(Demande.Utilisateur, Demande.Tarif.Identifiants, dureeValidite));
        }

        public void EditerDocumentsContractuels()
        {
            bool estImpressionRectoVerso = false;

            if(Demande.Personnalisation != null)
            {
                estImpressionRectoVerso = Demande.Personnalisation.IsImpressionRectoVerso;
            }

            // Recto-verso printing defaults to false when the request has no personalisation.
            OuvreFichier(s => s.EditerDocumentsContractuels(Demande.Utilisateur, Demande.Tarif.Identifiants, estImpressionRectoVerso));
        }

        /// <summary>
        /// Uses the current, possibly unsaved tarif wrapper directly instead of saved identifiers,
        /// so no save is forced here.
        /// </summary>
        public void EditerPortePrixTarificationEnCours(List<string> optionsCode)
        {
            TarifBOWrapper tarifBOWrapper = GetTarifBOWrapper();
            OuvreFichier(s => s.EditerPortePrix(Demande.Utilisateur, optionsCode, tarifBOWrapper));
        }

        /// <summary>
        /// Estimer l'engagement de reprise (donne la valeur future garantie) du véhicule sélectionné
        /// </summary>
        /// <returns>La cotation de la société de gestion</returns>
        public ReponseCotation EstimerEngagementReprisePrevar()
        {
            try
            {
                // Returns null without calling the service when the metadata forbids the quote.
                if(!Demande.MetaDonneesEngagementReprise.PeutCoterPrevar)
                {
                    return null;
                }

                // A missing desired duration is sent as 0 months, for both the contract duration
                // and the financing duration below.
                int dureeFinancementEnMois = Demande.DureeSouhaitee ?? 0;
                int? kilometrageTechniqueMaximumAutorise = Demande.Bien.Modele.KilometrageTechniqueMaximumAutorise ?? null;

                DateTime dateTarification = ApplicationDateTime.Now;

                // A missing VAT rate defaults to 1. That value is used both to derive the
                // excluding-tax model price through TaxeCalculateur and as TauxTva in the request.
                var tvaBien = ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaBien).GetValueOrDefault(1);
                var montantHorsTaxe = TaxeCalculateur.GetMontantHT(Demande.Bien.ModeleComplet.MontantPrixPublic, tvaBien);
                if(ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(Demande.Statut)
                    && Demande.Tarif.EngagementDeReprise.ReponseCotation != null
                    && Demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees != null)
                {
                    dateTarification = Demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.DateTarification;
                }

                string grcoCodeConstructeur = null;
                if(Demande.Apporteur != null)
                {
                    if(Demande.Apporteur.GroupeGrco != null)
                    {
                        grcoCodeConstructeur = Demande.Apporteur.GroupeGrco.Code;
                    }
                }

                // The business category is resolved from asset age, market, management company,
                // financing product and usage. When none matches, CategorieAffaire is sent as
                // null.
                var categorieAffaire = ReferentielRepository.CategoriesAffaire.Get(
                    Demande.Bien.AgeBien,
                    Demande.Marche.Code,
                    Demande.MetaDonneesSocieteGestion.SocieteGestion.Code,
                    Demande.Tarif.ProduitFinancement.Code,
                    Demande.Bien.TypeUsage.Code);

                // Nullable amounts are sent as 0 and a missing first registration date as the
                // current application date. Both identifier fields carry the tarif id only when
                // Identifiants.AId is true, otherwise an empty string.
                CotationDonneesEntrees cotationDonneesEntrees = new CotationDonneesEntrees
                {
                    CategorieAffaire = categorieAffaire != null ? categorieAffaire.Value : null,
                    CodeEnergie = Demande.Bien.Energie != null ? Demande.Bien.Energie.Code : null,
                    CodeGroupeConcession = grcoCodeConstructeur,
                    CodeMarque = Demande.Bien.Marque.Code,
                    CodeModele = Demande.Bien.Modele.Code.ToSafeString(),
                    CodeProduitFinancier = Demande.Tarif.ProduitFinancier.Code.ToSafeString(),
                    CodeReseau = Demande.MetaDonneesReseau.Reseau.Code,
                    CodeSegment = Demande.Bien.CodeSegment,
                    CodeSocieteGestion = Demande.MetaDonneesSocieteGestion.SocieteGestion.Code,
                    CodeTiersConcession = Demande.Apporteur != null && !String.IsNullOrEmpty(Demande.Apporteur.CodeConcession) ? Demande.Apporteur.CodeConcession : null,
                    CodeTiersRepreneur = Demande.Apporteur != null && !String.IsNullOrEmpty(Demande.Apporteur.CodeConcession) ? Demande.Apporteur.CodeConcession : null, // Repreneur non géré dans cet appel
                    CodeTypeReprise = Demande.Tarif.TypeEngagementReprise.Code,
                    DateImmatriculation = Demande.Bien.DateMiseEnCirculation ?? ApplicationDateTime.Now,
                    DureeContrat = dureeFinancementEnMois, // la duree contractuelle doit egale a la duree de financement
                    DureeFinancement = dureeFinancementEnMois,
                    EstBienConfigure = Demande.MetaDonneesConfigurationBien.EstConfigure,
                    EstVehiculeNeuf = ReferentielRepository.EtatsVehicule.EstNeuf(Demande.Bien.EtatVehicule),
                    IdentifiantAffaire = Demande.Tarif.Identifiants.AId ? Demande.Tarif.Identifiants.Id.ToString() : String.Empty,
                    Immatriculation = !String.IsNullOrEmpty(Demande.Bien.Immatriculation) ? Demande.Bien.Immatriculation : null,
                    IdTarification = Demande.Tarif.Identifiants.AId ? Demande.Tarif.Identifiants.Id.ToString() : String.Empty,
                    KTMA = kilometrageTechniqueMaximumAutorise,
                    KilometrageAnnuel = Demande.Tarif.EngagementDeReprise.KilometragePrevisionnel.GetValueOrDefault(),
                    KilometrageCompteur = Demande.Bien.KilometrageCompteur,
                    MontantAccessoireHT = Demande.Bien.MontantAccessoireHT ?? 0,
                    MontantEcotaxe = Demande.Bien.MontantEcotaxe ?? 0,
                    MontantFraisNonTaxes = Demande.Bien.FraisNonTaxes ?? 0,
                    MontantModeleHT = montantHorsTaxe,
                    MontantOptionHT = Demande.Bien.MontantOptionsHT ?? 0,
                    MontantSuperMalus = Demande.Bien.MontantSuperMalus ?? 0,
                    PrixVenteTtc = Demande.Bien.MontantPrixAchatTTC ?? 0,
                    PrixVenteHt = Demande.Bien.MontantPrixAchatHT ?? 0,
                    TauxTva = tvaBien
                };

                // The trace block below reads DonneesEntrees from the reply, so an exception there
                // is handled by the catch like a service failure.
                ReponseCotation prevarCoteResult = ServiceMetier.MontageDossierEstimerEngagementReprisePrevar(cotationDonneesEntrees);

                // The detailed dump is built only when trace logging is on, avoiding the string
                // work otherwise.
                if(Logger.IsTraceEnabled)
                {
                    var messageBuilder = new StringBuilder("La cotation PREVAR récupérée vaut: ");
                    if(prevarCoteResult == null)
                    {
                        messageBuilder.Append("<null>");
                    }
                    else
                    {
                        messageBuilder.AppendLine().Append("\t-Entrées:").AppendLine();
                        messageBuilder.AppendFormat("\t\t-CodeModeleArgus: '{0}'", prevarCoteResult.DonneesEntrees.CodeModele).AppendLine();
                        messageBuilder.AppendFormat("\t\t-CodeMarqueArgus: '{0}'", prevarCoteResult.DonneesEntrees.CodeMarqueArgus).AppendLine();
                        messageBuilder.AppendFormat("\t\t-DureeFinancement: '{0}'", prevarCoteResult.DonneesEntrees.DureeFinancement).AppendLine();
                        messageBuilder.AppendFormat("\t\t-KilometrageContractuel: '{0}'", prevarCoteResult.DonneesEntrees.KilometrageContractuel).AppendLine();
                        messageBuilder.AppendFormat("\t\t-KilometrageCompteur: '{0}'", prevarCoteResult.DonneesEntrees.KilometrageCompteur).AppendLine();
                        messageBuilder.AppendFormat("\t\t-MontantAccessoireHT: '{0}'", prevarCoteResult.DonneesEntrees.MontantAccessoireHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-MontantOptionHT: '{0}'", prevarCoteResult.DonneesEntrees.MontantOptionHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-SocieteGestion: '{0}'", Demande.MetaDonneesSocieteGestion.SocieteGestion.Code).AppendLine();
                        messageBuilder.Append("\tSorties:").AppendLine();
                        messageBuilder.AppendFormat("\t\t-IdCotation: '{0}'", prevarCoteResult.IdCotation).AppendLine();
                        messageBuilder.AppendFormat("\t\t-RefCotation: '{0}'", prevarCoteResult.RefCotation ?? "<null>").AppendLine();
                        messageBuilder.AppendFormat("\t\t-KmMaxiContrat: '{0}'", prevarCoteResult.KmMaxiContrat).AppendLine();
                        messageBuilder.AppendFormat("\t\t-PrixModeleHt: '{0}'", prevarCoteResult.PrixModeleHt).AppendLine();
                        messageBuilder.AppendFormat("\t\t-Delai: '{0}'", prevarCoteResult.Delai).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurMaintenanceHT: '{0}'", prevarCoteResult.ValeurMaintenanceHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurPneuEte: '{0}'", prevarCoteResult.ValeurPneuEte).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurPneuHiver: '{0}'", prevarCoteResult.ValeurPneuHiver).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurRachatHT: '{0}'", prevarCoteResult.ValeurFuturePersoPartenaireHT);
                    }
                    Logger.Trace(messageBuilder.ToString());
                }

                return prevarCoteResult;

            }
            catch(Exception exception)
            {
                // On any failure the orchestrator's quote is reset to null and a cotation error is
                // added to the request before null is returned. LancerCotationPrevar then also
                // sees null and adds its warning.
                Logger.Warn("Une erreur est survenue lors de la cotation Prevar.", exception);

                Orchestrateur.SetCotationPrevar(null);
                Demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.ErreurCotation);
            }

            return null;
        }

        public bool EstTarificationCompatibleSignatureElectronique()
        {
            return this.EligibiliteSignatureElectronique.EstCompatible(Demande);
        }
        public bool EstTarificationEligibleSignatureElectronique()
        {
            return this.EligibiliteSignatureElectronique.EstEligible(Demande);
        }

        /// <summary>
        /// Gathers the e-mail and mobile phone numbers the dematerialisation check needs and passes
        /// them to DematClientEligibilite. Co-contractant details are sent as empty strings when it
        /// is inactive. Contractant, co-contractant and caution are dereferenced without null
        /// checks.
        /// </summary>
        public bool EstTarificationEligibleDematClient()
        {
            IDemande demande = Demande;

            ITiers contractant = demande.Contractant;
            bool contractantEstEntreprise = ReferentielRepository.TypesContractant.EstEntreprise(contractant.TypeContractant);
            string emailContractant = contractant.AdresseEmail;
            string telContractant = contractant.TelPortable;

            ICoContractant coContractant = demande.CoContractant;
            bool coContractantEstActif = coContractant.EstActive;
            // When the co-contractant is inactive, empty strings are passed instead of its stored
            // contact data, so leftover values do not count.
            string emailCocontractant = coContractantEstActif ? coContractant.AdresseEmail : string.Empty;
            string telCocontractant = coContractantEstActif ? coContractant.TelPortable : string.Empty;

            ICaution caution = demande.Caution;
            bool cautionEstActive = caution.EstActive;

            bool isDirigeantPm = false;
            bool isCautionDirigeantPm = false;
            string emailDirigeantPm = null;
            string telDirigeantPm = null;
            // Only for a company contractant: an active co-contractant who is a director and has
            // selected services wins. Otherwise an active director caution is used. The first case
            // passes the contractant's own contact data as the director's, and the second passes
            // the caution's.
            if(contractantEstEntreprise)
            {
                if(coContractantEstActif && ReferentielRepository.TypesRelationTiers.EstDirigeant(coContractant.TypeRelationTiers) && demande.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant)
                {
                    isDirigeantPm = true;
                    emailDirigeantPm = contractant.AdresseEmail;
                    telDirigeantPm = contractant.TelPortable;
                }
                else if(cautionEstActive && ReferentielRepository.TypesRelationTiers.EstDirigeant(caution.TypeRelationTiers))
                {
                    isCautionDirigeantPm = true;
                    emailDirigeantPm = caution.AdresseEmail;
                    telDirigeantPm = caution.TelPortable;
                }
            }

            // The eligibility decision itself is made entirely by DematClientEligibilite from
            // these flattened values.
            return DematClientEligibilite.EstEligible(
                emailContractant, telContractant,
                coContractantEstActif, emailCocontractant, telCocontractant,
                contractantEstEntreprise,
                isDirigeantPm, isCautionDirigeantPm, emailDirigeantPm, telDirigeantPm);
        }

        public bool EstTarificationEnCoursImprimable()
        {
            if(Demande.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien && Demande.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire)
            {
                return false;
            }

            return true;
        }

        public bool EstTarificationEnCoursSauvegardee()
        {
            return TarificationEnCoursSauvegardee;
        }

        public bool EstTarificationEnCoursTransferableAgence()
        {
            if(Demande.MetaDonneesPolitiquePrestation.EstAffaireLa11SansEntretien && Demande.MetaDonneesPolitiquePrestation.EstAffaireLa11EntretienObligatoire)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delegates to the referential's status ordering on the current request's status.
        /// </summary>
        public bool EstTarificationEnCoursTransfereeOuPlus()
        {
            return ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(this.Demande.Statut);
        }

        public void GestionBienConfigurationDemarrer()
        {
            Orchestrateur.GestionBienConfigurationDemarrer();
        }

        public void GestionBienDefinirInitialisationBien(IIdentificationBien identificationBien)
        {
            Orchestrateur.GestionBienDefinirIdentificationBien(identificationBien);
        }

        public void GestionBienInitialiserModeleComplet()
        {
            Orchestrateur.GestionBienInitialiserModeleComplet();
        }

        public void GestionBienModeleAjouterAccessoire(Bo.Biens.Accessoire accessoire)
        {
            Orchestrateur.GestionBienModeleAjouterAccessoire(accessoire);
        }

        public void GestionBienModeleAjouterOption(Bo.Biens.OptionChoisie option)
        {
            Orchestrateur.GestionBienModeleAjouterOption(option);
        }

        /// <summary>
        /// Searches eco-taxes for the current user, pushes them into the orchestrator, then returns
        /// the same list so the screen can display what was applied.
        /// </summary>
        public List<EcoTaxe> GestionBienModeleCalculerEcotaxe(EcotaxeRechercheCritere critere)
        {
            List<EcoTaxe> ecotaxes = GestionnaireRechercheBien.RechercherEcotaxe(Demande.Utilisateur, critere);
            Orchestrateur.GestionBienModeleCalculerEcotaxe(ecotaxes);
            return ecotaxes;
        }

        public void GestionBienModeleConfigurationAnnuler()
        {
            Orchestrateur.GestionBienModeleAnnulerConfiguration();
        }

        /// <summary>
        /// Loads the model's options and equipment from the business service and hands both lists
        /// to the orchestrator in one call.
        /// </summary>
        public void GestionBienModeleInitialiserOptionsEtEquipements(InformationModeleBienCritere critere)
        {
            InformationModeleBienResultat res = ServiceMetier.GetInformationModele(Demande.Utilisateur, critere);
            Orchestrateur.GestionBienModeleInitialiserOptionsEtEquipements(res.Options, res.Equipements);
        }

        public void GestionBienModeleSupprimerAccessoire(Bo.Biens.Accessoire accessoire)
        {
            Orchestrateur.GestionBienModeleSupprimerAccessoire(accessoire);
        }

        public void GestionBienModeleSupprimerOption(Bo.Biens.OptionChoisie option)
        {
            Orchestrateur.GestionBienModeleSupprimerOption(option);
        }

        /// <summary>
        /// Brand selection is blocked for a used vehicle with a missing or future registration
        /// date, and for an asset identified by plate search. It is also blocked when
        /// EstBienSansCleArgus returns true.
        /// </summary>
        public bool GestionBienPeutSelectionnerMarque()
        {
            if(EstVehiculeOccasionAvecDateImmatriculationIncorrect())
            {
                return false;
            }

            if(EstBienRecherchePlaque() || EstBienSansCleArgus())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rules as brand selection, plus a block when the contributor is not associated with
        /// the brand network.
        /// </summary>
        public bool GestionBienPeutSelectionnerGamme()
        {
            if(EstVehiculeOccasionAvecDateImmatriculationIncorrect())
            {
                return false;
            }

            if(EstBienRecherchePlaque() || EstBienSansCleArgus() || EstApporteurNonAssocieReseauMarque())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Model selection ignores the plate-search and argus-key conditions and only checks the
        /// registration date and the network association.
        /// </summary>
        public bool GestionBienPeutSelectionnerModele()
        {
            if(EstVehiculeOccasionAvecDateImmatriculationIncorrect())
            {
                return false;
            }

            if(EstApporteurNonAssocieReseauMarque())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The date check applies only to Argus-based used vehicles. A missing date or a date after
        /// the application's current time disables filters. For example, a used car dated tomorrow
        /// returns false, while the same car with an asset base other than Argus passes on to the
        /// plate-search test.
        /// </summary>
        public bool GestionBienPeutUtiliserFiltres()
        {
            IDemande demande = Demande;

            if(ReferentielRepository.BaseModeleContainer.EstArgus(demande.Bien.BaseExterne))
            {
                if(ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
                {
                    if(!demande.Bien.DateMiseEnCirculation.HasValue || demande.Bien.DateMiseEnCirculation.Value > ApplicationDateTime.Now)
                    {
                        return false;
                    }
                }
            }

            // Assets identified by plate search never allow filters, whatever their state.
            if(ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(demande.MetaDonneesConfigurationBien.IdentificationBien))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the search, then lets the orchestrator initialise the asset from the result.
        /// </summary>
        public void GestionBienRechercherBienFichierPlaque(BienRechercheCritere critere)
        {
            IRechercheBienResultat resultat = GestionnaireRechercheBien.RechercherBien(Demande.Utilisateur, critere);
            Orchestrateur.GestionBienInitialiseBien(resultat);
        }

        public void GestionBienReinitialisationBien(IBaseModele baseModele)
        {
            Orchestrateur.GestionBienReinitialisationBien(baseModele);
        }

        public void GestionMoteurFinancierDefinitMontantCible(int palierIndex)
        {
            Orchestrateur.GestionMoteurFinancierPalierDefinitMontantCible(palierIndex);
        }

        public IMoteurFinancierContextProvider GestionMoteurFinancierGetMoteurFinancierContextProvider()
        {
            return Orchestrateur.GestionMoteurFinancierGetMoteurFinancierContextProvider();
        }

        public void GestionMoteurFinancierPalierAfficherVRIntermediaire(int palierIndex, bool afficher)
        {
            Orchestrateur.GestionMoteurFinancierPalierAfficherVRIntermediaire(palierIndex, afficher);
        }

        public void GestionMoteurFinancierPalierFusionner(int palierIndex)
        {
            Orchestrateur.GestionMoteurFinancierPalierFusionner(palierIndex);
        }

        public void GestionMoteurFinancierPalierGetValeurArgusFinPalier(int palierIndex)
        {
            Orchestrateur.GestionMoteurFinancierPalierGetValeurArgusFinPalier(palierIndex);
        }

        public void GestionMoteurFinancierPalierModifierDuree(int palierIndex, int duree)
        {
            Orchestrateur.GestionMoteurFinancierPalierModifierDuree(palierIndex, duree);
        }

        public void GestionMoteurFinancierPalierModifierMontant(int palierIndex, double montant)
        {
            Orchestrateur.GestionMoteurFinancierPalierModifierMontant(palierIndex, montant);
        }

        public void GestionMoteurFinancierPalierModifierMontantVRIntermediaire(int palierIndex, double montant)
        {
            Orchestrateur.GestionMoteurFinancierPalierModifierMontantVRIntermediaire(palierIndex, montant);
        }

        public void GestionMoteurFinancierPalierScinder(int palierIndex)
        {
            Orchestrateur.GestionMoteurFinancierPalierScinder(palierIndex);
        }

        public Note GestionNoteAjouterNote(Note note)
        {
            return Orchestrateur.GestionNotesAjouterNote(note);
        }

        public IList<Note> GestionNoteGetListeNotes()
        {
            return Orchestrateur.GestionNotesGetListeNotes();
        }

        /// <summary>
        /// Returns the project's notes fetched from the portfolio service. Without a tarif,
        /// identifiers or project id it returns a new empty list rather than null.
        /// </summary>
        public IList<Note> GestionNoteGetListeNotesProjet()
        {
            if(Demande.Tarif != null && Demande.Tarif.Identifiants != null)
            {
                if(Demande.Tarif.Identifiants.ProjetId.HasValue)
                {
                    if(Demande.Tarif.Identifiants.ProjetId.HasValue)
                    {
                        return ServiceMetier.PorteFeuilleGetNotesProjetByIdProjet(Demande.Utilisateur, Demande.Tarif.Identifiants.ProjetId.Value);
                    }
                }
            }

            return new List<Note>();
        }

        public void GestionBeneficiairesEffectifsModificationType(TypeBeneficiairesEffectifs? type)
        {
            Orchestrateur.GestionBeneficiairesEffectifsModificationType(type);
        }

        public void GestionBeneficiairesEffectifsModificationInformationAutreSociete<TValue>(System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonneMorale, TValue>> path, TValue value)
        {
            Orchestrateur.GestionBeneficiairesEffectifsModificationInformationAutreSociete<TValue>(path, value);
        }

        public IBeneficiaireEffectifPersonnePhysique GestionBeneficiairesEffectifsAjouterNouveau()
        {
            return Orchestrateur.GestionBeneficiairesEffectifsAjouterNouveau();
        }

        public void GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(int index)
        {
            Orchestrateur.GestionBeneficiairesEffectifsSupprimerBeneficiaireEffectif(index);
        }

        public void GestionBeneficiairesEffectifsModificationEstDirigeant(int index, bool estDirigeant)
        {
            Orchestrateur.GestionBeneficiairesEffectifsModificationEstDirigeant(index, estDirigeant);
        }

        public void GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif<TValue>(int index, System.Linq.Expressions.Expression<Func<IBeneficiaireEffectifPersonnePhysique, TValue>> path, TValue value)
        {
            Orchestrateur.GestionBeneficiairesEffectifsModificationInformationBeneficiaireEffectif<TValue>(index, path, value);
        }

        public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IBeneficiaireEffectifPersonnePhysique>> GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(int index, IEnumerable<Expression<Func<IBeneficiaireEffectifPersonnePhysique, object>>> propertiesPaths)
        {
            return Orchestrateur.GestionBeneficiairesEffectifsGetPersonnePhysiqueMetaDonnees(index, propertiesPaths);
        }

        /// <summary>
        /// These prestation handlers translate the type-of-application code into the referential
        /// object before delegating. An unknown code reaches the orchestrator as whatever
        /// TypesApplicationPrestation.Get returns for it.
        /// </summary>
        public void GestionPrestationCouvertureSelectionne(string prestationCode, string typeApplicationPrestationCode, string couvertureCode)
        {
            Orchestrateur.GestionPrestationCouvertureSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), couvertureCode);
        }

        public void GestionPrestationFranchiseSelectionne(string prestationCode, string typeApplicationPrestationCode, string franchiseCode)
        {
            Orchestrateur.GestionPrestationFranchiseSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), franchiseCode);
        }

        public void GestionPrestationGarantieSelectionne(string prestationCode, string typeApplicationPrestationCode, string garantieCode)
        {
            Orchestrateur.GestionPrestationGarantieSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), garantieCode);
        }

        public void GestionPrestationNiveauPrixSelectionne(string prestationCode, string typeApplicationPrestationCode, string niveauPrixCode)
        {
            Orchestrateur.GestionPrestationNiveauPrixSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), niveauPrixCode);
        }

        public void GestionPrestationPrestationDeselectionne(string prestationCode, string typeApplicationPrestationCode, bool EstPackagePrestation)
        {
            Orchestrateur.GestionPrestationPrestationDeselectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode));
        }

        public void GestionPrestationPrestationOptionnelleDeselectionne(string prestationCode, string typeApplicationPrestationCode, string prestationOptionnelleCode)
        {
            Orchestrateur.GestionPrestationPrestationOptionnelleDeselectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), prestationOptionnelleCode);
        }

        public void GestionPrestationPrestationOptionnelleSelectionne(string prestationCode, string typeApplicationPrestationCode, string prestationOptionnelleCode)
        {
            Orchestrateur.GestionPrestationPrestationOptionnelleSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), prestationOptionnelleCode);
        }

        public void GestionPrestationPrestationSelectionne(string prestationCode, string typeApplicationPrestationCode, bool estPackagePrestation)
        {
            Orchestrateur.GestionPrestationPrestationSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), estPackagePrestation);
        }

        public void GestionPrestationTrancheAgeADPSelectionne(string prestationCode, string typeApplicationPrestationCode, string trancheAgeCode)
        {
            Orchestrateur.GestionPrestationTrancheAgeADPSelectionne(prestationCode, ReferentielRepository.TypesApplicationPrestation.Get(typeApplicationPrestationCode), trancheAgeCode);
        }

        public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> GestionProprietesGetMetaDonnees(IEnumerable<Expression<Func<IDemande, object>>> propertiesExpression)
        {
            return Orchestrateur.GestionProprietesGetMetaDonnees(propertiesExpression);
        }

        /// <summary>
        /// Only records the mode. No notification is sent, and the value is read by
        /// GestionTiersPeutUtiliserEcranUnifie.
        /// </summary>
        public void GestionTiersDefinitModeEcran(ModeEcran modeEcran)
        {
            GestionTiersModeEcranEnCours = modeEcran;
        }

        /// <summary>
        /// Concession and multi-site concession users never get the unified screen. Everyone else
        /// gets it only in edition mode.
        /// </summary>
        public bool GestionTiersPeutUtiliserEcranUnifie()
        {
            IDemande demande = Demande;

            if(demande.Utilisateur.EstConcession())
            {
                return false;
            }

            if(demande.Utilisateur.EstConcessionMultiSite())
            {
                return false;
            }

            return GestionTiersModeEcranEnCours == ModeEcran.Edition;
        }

        public void GestionTransfertDossierGenereDepassementKilometrageParDefaut()
        {
            Orchestrateur.GestionTransfertDossierGenereDepassementKilometrageParDefaut();
        }

        public void GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(int? kilometrage, int index)
        {
            Orchestrateur.GestionTransfertDossierModificationKilometrageMaximumDansFraisExcedentaire(kilometrage, index);
        }

        public void GestionTransfertDossierModificationMontantFraisExcedentaire(double? montant, int index)
        {
            Orchestrateur.GestionTransfertDossierModificationMontantFraisExcedentaire(montant, index);
        }

        /// <summary>
        /// Records the preconisation returned by the transfer and applies its status, marks the
        /// tarification saved, then asks the service to generate the reporting XML flow. These
        /// notifications go straight to the orchestrator and are not logged through
        /// ServiceLoggerMetier.
        /// </summary>
        public void GestionTransfertDossierValideTransfert(RetourPreconisation retourPreconisation)
        {
            if(retourPreconisation == null)
            {
                throw new ArgumentNullException("retourPreconisation");
            }

            Utilisateur utilisateurConnecte = Demande.Utilisateur;
            TarifIdentifiant identifiants = Demande.Tarif.Identifiants;
            IStatut statut = null;

            // Preconisation label and status are notified before the saved flag is set. If these
            // notifications raise Changed, Orchestrateur_Changed clears the flag, and setting it
            // afterwards keeps it true.
            Orchestrateur.NotifyPropertyChange(d => d.Preconisation, retourPreconisation.LibellePreconisation);

            // The status is changed only when its code exists in the referential. An unknown code
            // leaves the previous status in place without error.
            if(ReferentielRepository.Statuts.TryGet(retourPreconisation.CodeStatutTarification, out statut))
            {
                Orchestrateur.NotifyPropertyChange(d => d.Statut.Code, retourPreconisation.CodeStatutTarification);
            }

            // Set before the reporting call, so the tarification counts as saved even if that call
            // throws.
            TarificationEnCoursSauvegardee = true;
            ServiceMetier.MontageDossierReportingFMGenereFluxXml(utilisateurConnecte, identifiants);
        }

        /// <summary>
        /// Strict check used by the Est*Valide methods. The screen must be quittable and must allow
        /// moving forward, and no user-flag bypass applies here.
        /// </summary>
        public bool GestionValidationEcransEstEcranValide(EcranValidateurType type)
        {
            if(!EcranValidateurs.ContainsKey(type))
            {
                return false;
            }

            bool peutAllerAEcranPrecedent;
            bool peutAllerAEcranSuivant;
            // Both outputs are needed: a screen can be quittable backwards only, which counts as
            // invalid here.
            return EcranValidateurs[type].PeutQuitterEcran(Demande, out peutAllerAEcranPrecedent, out peutAllerAEcranSuivant) && peutAllerAEcranSuivant;
        }

        /// <summary>
        /// Both outputs start false, so an unknown screen type answers false with no navigation
        /// allowed.
        /// </summary>
        public bool GestionValidationEcransPeutQuitterEcran(EcranValidateurType type, out bool peutAllerAEcranPrecedent, out bool peutAllerAEcranSuivant)
        {
            peutAllerAEcranPrecedent = peutAllerAEcranSuivant = false;

            if(!EcranValidateurs.ContainsKey(type))
            {
                return false;
            }

            var ecranValidateur = EcranValidateurs[type];
            // Tiers screens are fully open when the user has tiers checks disabled for montage, so
            // the validator is not consulted.
            if(ecranValidateur.EstEcranValidateurTypePourTiers() && Demande != null && Demande.Utilisateur != null && Demande.Utilisateur.IsActif_DesactiverControleTiersMontage)
            {
                peutAllerAEcranPrecedent = true;
                peutAllerAEcranSuivant = true;
                return true;
            }

            return ecranValidateur.PeutQuitterEcran(Demande, out peutAllerAEcranPrecedent, out peutAllerAEcranSuivant);
        }

        /// <summary>
        /// The screens checked depend on the market: automobile checks the first asset screen and,
        /// when the asset is configured, the second one; leisure and motorcycle each check their
        /// single screen. Any other market is invalid.
        /// </summary>
        public bool GestionValidationEstBienValide()
        {
            IDemande demande = Demande;
            if(ReferentielRepository.Marches.EstAutomobile(demande.Marche))
            {
                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Bien01Auto))
                {
                    return false;
                }

                // The configuration screen is required only for configured assets, so an
                // unconfigured car passes with the first screen alone.
                if(demande.MetaDonneesConfigurationBien.EstConfigure)
                {
                    if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Bien02Auto))
                    {
                        return false;
                    }
                }
            }
            else if(ReferentielRepository.Marches.EstLoisirs(demande.Marche))
            {
                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Bien01Loisir))
                {
                    return false;
                }
            }
            else if(ReferentielRepository.Marches.EstMoto(demande.Marche))
            {
                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Bien01Moto))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validity depends only on the Transfert01 screen.
        /// </summary>
        public bool GestionValidationEstSignatureElectroniqueValide()
        {
            if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Transfert01))
            {
                return false;
            }

            return true;
        }

        public bool GestionValidationEstTarificationValide()
        {
            return GestionValidationEstTarificationValide(false);
        }

        /// <summary>
        /// Any error already recorded on the request makes the tarification invalid unless the
        /// caller asks to ignore them. The tarification screen validator decides otherwise.
        /// </summary>
        public bool GestionValidationEstTarificationValide(bool ignoreDemandeEnErreur)
        {
            if(!ignoreDemandeEnErreur && Demande.MetaDonneesValidation.ContientErreur)
            {
                return false;
            }

            return GestionValidationEcransEstEcranValide(EcranValidateurType.Tarification01);
        }

        /// <summary>
        /// Stops at the first invalid screen. Tiers01, Tiers02 and Tiers08 are always checked;
        /// Tiers04 and Tiers05 only when the co-contractant is active; Tiers06 and Tiers07 only
        /// when the caution is active.
        /// </summary>
        public bool GestionValidationEstTiersValide()
        {
            if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers01))
            {
                return false;
            }

            if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers02))
            {
                return false;
            }

            if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers08))
            {
                return false;
            }

            // Inactive secondary tiers are skipped, so incomplete data on them does not block
            // validation.
            if(Demande.CoContractant.EstActive)
            {
                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers04))
                {
                    return false;
                }

                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers05))
                {
                    return false;
                }
            }

            if(Demande.Caution.EstActive)
            {
                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers06))
                {
                    return false;
                }

                if(!this.GestionValidationEcransEstEcranValide(EcranValidateurType.Tiers07))
                {
                    return false;
                }
            }

            return true;
        }

        public IDemande GetDemande()
        {
            return Demande;
        }

        public IUrlFichePrestationCommercialeResult GetUrlFicheProduitPrestationCommerciale(string prestationCommercialeCode)
        {
            // Without a management company the lookup uses an empty code.
            string codeSG = Demande.MetaDonneesSocieteGestion.ASocieteGestion ? Demande.MetaDonneesSocieteGestion.SocieteGestion.Code : string.Empty;
            UrlFichePrestationCommercialeResult result = new UrlFichePrestationCommercialeResult();
            try
            {
                IFicheProduitPrestationCommerciale ficheProduitPrestationCommerciale = ReferentielRepository.FichesProduitPrestationCommerciale.Get(Demande.Utilisateur, prestationCommercialeCode, codeSG, Demande.Marche, Demande.Bien.EtatVehicule, Demande.Bien.Marque);
                // A missing fiche or an empty URL is turned into a BusinessException carrying the
                // resource message, so it ends up in the result like any other failure.
                if(ficheProduitPrestationCommerciale == null || string.IsNullOrEmpty(ficheProduitPrestationCommerciale.UrlFicheProduit))
                {
                    throw new BusinessException("GestionnaireAffaire", "GetUrlFicheProduitPrestationCommerciale", GlobalResources.UrlFicheProduitError);
                }

                result.UrlFicheProduit = ficheProduitPrestationCommerciale.UrlFicheProduit;
            }
            catch(Exception ex)
            {
                // Exceptions raised inside the try are not rethrown. The caller gets HasError with
                // the message and a null URL.
                result.HasError = true;
                result.MessageError = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Records the screen and montage modes, then dispatches to the first matching
        /// mode-specific initialisation. The two "pour le compte de" modes share one path, and the
        /// four acquisition-channel modes share another. A mode matching none of the tests throws
        /// InvalidOperationException.
        /// </summary>
        public void Initialisation(GestionnaireAffaireDonneesInitialisation donneesInitialisation)
        {
            if(donneesInitialisation == null)
            {
                throw new ArgumentNullException("donneesInitialisation");
            }

            Logger.Info(m => m("Initialisation de '{0}' avec les données suivantes:\n{1}", typeof(GestionnaireAffaire).Name, donneesInitialisation.ToString()));

            // Assigned before dispatching so the mode-specific paths, and later checks such as
            // DoitValiderTouteLaTarificationPourSauvegarder, see the new mode.
            GestionTiersModeEcranEnCours = donneesInitialisation.ModeEcran;
            MontageDossierMode = donneesInitialisation.MontageDossierMode;

            if(ReferentielRepository.MontageDossierModes.EstModeConcession(MontageDossierMode))
            {
                InitialisationEnModeConcession(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDeLimite(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDe(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDeLibre(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDe(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionInterne(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDUnCanalAcquisition(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionWebIndirect(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDUnCanalAcquisition(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionWebDirect(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDUnCanalAcquisition(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModePourLeCompteDUnCanalAcquisitionDerogatoire(MontageDossierMode))
            {
                InitialisationEnModePourLeCompteDUnCanalAcquisition(donneesInitialisation);
                return;
            }
            if(ReferentielRepository.MontageDossierModes.EstModeAnonyme(MontageDossierMode))
            {
                InitialisationEnModeAnonyme(donneesInitialisation);
                return;
            }

            // Reached only when the mode matches none of the tests above. Both modes are already
            // stored at this point.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Requests the CYSATIX quote from the business service and stores it in the orchestrator.
        /// Quote-specific errors become request errors, while any other exception propagates after
        /// the stored quote is reset.
        /// </summary>
        public void LancementCotationCYSATIX()
        {
            IDemande demande = Demande;

            try
            {
                // The metadata can forbid the quote, and the method then leaves the orchestrator's
                // current quote as it is.
                if(!demande.MetaDonneesEngagementReprise.PeutCoterCYSATIX)
                {
                    return;
                }

                int dureeFinancementEnMois = demande.DureeSouhaitee ?? 0;

                // Once the request is transferred to the agency or beyond and a previous quote
                // with inputs exists, that quote's tarification date is reused so the new quote is
                // priced at the same date. Otherwise the current application date is used.
                DateTime dateTarification = ApplicationDateTime.Now;
                if(ReferentielRepository.Statuts.EstTransfereEnAgenceOuPlus(demande.Statut)
                    && demande.Tarif.EngagementDeReprise.ReponseCotation != null
                    && demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees != null)
                {
                    dateTarification = demande.Tarif.EngagementDeReprise.ReponseCotation.DonneesEntrees.DateTarification;
                }

                // Missing kilometrage, accessory and option amounts and discount rate are sent as
                // 0, and a missing duration as 0 months.
                ReponseCotation cysatixCoteResult = ServiceMetier.MontageDossierEstimerEngagementReprise(
                    demande.Bien.Modele.CYSATIXCode,
                    dureeFinancementEnMois,
                    demande.Tarif.EngagementDeReprise.KilometragePrevisionnel.GetValueOrDefault(),
                    demande.Bien.MontantAccessoireHT.GetValueOrDefault(0),
                    demande.Bien.MontantOptionsHT.GetValueOrDefault(0),
                    demande.MetaDonneesSocieteGestion.SocieteGestion.Code,
                    dateTarification,
                    demande.MetaDonneesConfigurationBien.TauxRemise.GetValueOrDefault(0));

                if(Logger.IsTraceEnabled)
                {
                    var messageBuilder = new StringBuilder("La cotation CYSATIX récupérée vaut: ");
                    if(cysatixCoteResult == null)
                    {
                        messageBuilder.Append("<null>");
                    }
                    else
                    {
                        messageBuilder.AppendLine().Append("\t-Entrées:").AppendLine();
                        messageBuilder.AppendFormat("\t\t-CodeModeleCysatix: '{0}'", cysatixCoteResult.DonneesEntrees.CodeModele).AppendLine();
                        messageBuilder.AppendFormat("\t\t-DureeFinancement: '{0}'", cysatixCoteResult.DonneesEntrees.DureeFinancement).AppendLine();
                        messageBuilder.AppendFormat("\t\t-KilometrageContractuel: '{0}'", cysatixCoteResult.DonneesEntrees.KilometrageContractuel).AppendLine();
                        messageBuilder.AppendFormat("\t\t-MontantAccessoireHT: '{0}'", cysatixCoteResult.DonneesEntrees.MontantAccessoireHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-MontantOptionHT: '{0}'", cysatixCoteResult.DonneesEntrees.MontantOptionHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-SocieteGestion: '{0}'", demande.MetaDonneesSocieteGestion.SocieteGestion.Code).AppendLine();
                        messageBuilder.Append("\tSorties:").AppendLine();
                        messageBuilder.AppendFormat("\t\t-IdCotation: '{0}'", cysatixCoteResult.IdCotation).AppendLine();
                        messageBuilder.AppendFormat("\t\t-RefCotation: '{0}'", cysatixCoteResult.RefCotation ?? "<null>").AppendLine();
                        messageBuilder.AppendFormat("\t\t-KmMaxiContrat: '{0}'", cysatixCoteResult.KmMaxiContrat).AppendLine();
                        messageBuilder.AppendFormat("\t\t-PrixModeleHt: '{0}'", cysatixCoteResult.PrixModeleHt).AppendLine();
                        messageBuilder.AppendFormat("\t\t-Delai: '{0}'", cysatixCoteResult.Delai).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurMaintenanceHT: '{0}'", cysatixCoteResult.ValeurMaintenanceHT).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurPneuEte: '{0}'", cysatixCoteResult.ValeurPneuEte).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurPneuHiver: '{0}'", cysatixCoteResult.ValeurPneuHiver).AppendLine();
                        messageBuilder.AppendFormat("\t\t-ValeurRachatHT: '{0}'", cysatixCoteResult.ValeurFuturePersoPartenaireHT);
                    }
                    Logger.Trace(messageBuilder.ToString());
                }

                // The reply is stored even when null, replacing any earlier quote.
                Orchestrateur.SetCotationCYSATIX(cysatixCoteResult);
            }
            catch(Exception exception)
            {
                Logger.Warn("Une erreur est survenue lors de la cotation CYSATIX.", exception);

                // The stored quote is reset before the exception is classified, so even a rethrown
                // error leaves no stale quote.
                Orchestrateur.SetCotationCYSATIX(null);
                // The referential recognises cotation errors by the exception message. Those
                // become a request error and are swallowed; anything else is rethrown unchanged.
                if(ReferentielRepository.Erreurs.EstErreurCotation(exception.Message))
                {
                    demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.ErreurCotation);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs only for users with health declaration enabled. The orchestrator builds the
        /// request, the business service answers, and the orchestrator applies the answer. Failures
        /// are logged and rethrown.
        /// </summary>
        public void LancementNecessiteQuestionnaireSante()
        {
            if(!Demande.Utilisateur.IsActif_DeclarationEtatDeSante)
            {
                return;
            }

            try
            {
                DemandeNecessiteQuestionnaireSante demande = Orchestrateur.GestionQuestionnaireSanteObtenirQuestionnaireSanteDemande(Demande);
                ResultatNecessiteQuestionnaireSante resultat = ServiceMetier.MontageDossierNeccesiteQuestionnaireSante(Demande.Utilisateur, demande);
                Orchestrateur.GestionQuestionnaireSanteGereResultat(resultat);
            }
            catch(Exception exception)
            {
                Logger.Warn("Une erreur est survenue lors de demande de nécessité de questionnaire de santé.", exception);
                throw;
            }
        }

        /// <summary>
        /// Unlike LancementCotationCYSATIX, this method never rethrows. A quote that fails or returns
        /// all zeros produces a warning or an error on the request, and the flow continues.
        /// </summary>
        public void LancerCotationPrevar()
        {
            IDemande demande = Demande;
            try
            {
                // The StopCotationArgus parameter turns the quote off entirely: no service call,
                // and the stored quote is left unchanged.
                if(!ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopCotationArgus))
                {
                    var prevarCotation = EstimerEngagementReprisePrevar();
                    // Stored before the zero check, so even a null or all-zero reply replaces the
                    // previous quote.
                    Orchestrateur.SetCotationPrevar(prevarCotation);

                    // Si les valeurs retournées sont 0, c'est que le modèle n'est pas éligible à la prevar, ou qu'il n'y a pas de cotation possible
                    if(prevarCotation == null || (
                        prevarCotation.ValeurFuturePersoPartenaireHT == 0
                        && prevarCotation.ValeurFutureAvecOptionHT == 0
                        && prevarCotation.ValeurFutureBruteHT == 0
                        && prevarCotation.ValeurFutureBruteTTC == 0
                        && prevarCotation.ValeurFutureAvecOptionTTC == 0))
                    {
                        // A warning, not an error: for example, a reply whose five future values
                        // are all 0 still leaves the tarification valid under
                        // GestionValidationEstTarificationValide.
                        demande.MetaDonneesValidation.AddAvertissement(ReferentielRepository.Erreurs.ErreurCotation);
                    }

                }
            }


            catch(RestApiException exception)
            {
                // Both handlers behave the same: reset the stored quote and add an error only when
                // the message is a recognised cotation error. Other failures are only logged.
                Logger.ErrorFormat("Une erreur est survenue lors de la cotation Prevar, detail de l'erreur : {0}", exception.Message);
                Orchestrateur.SetCotationPrevar(null);
                if(ReferentielRepository.Erreurs.EstErreurCotation(exception.Message))
                {
                    demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.ErreurCotation);
                }
            }
            catch(Exception exception)
            {
                Logger.ErrorFormat("Une erreur est survenue lors de la cotation Prevar, detail de l'erreur : {0}", exception.Message);
                Orchestrateur.SetCotationPrevar(null);
                if(ReferentielRepository.Erreurs.EstErreurCotation(exception.Message))
                {
                    demande.MetaDonneesValidation.AddErreur(ReferentielRepository.Erreurs.ErreurCotation);
                }
            }
        }

        /// <summary>
        /// Replaces the sales intermediary with a new object built from the given fields, then
        /// notifies the orchestrator through the logging wrapper.
        /// </summary>
        public void MontageDossierModifierIntermediaireVente(string compte, string nom, string prenom, string telephone, string email)
        {
            var intermediaireVente = new TiersIntermediaireVente
            {
                Compte = compte,
                Nom = nom,
                Prenom = prenom,
                Telephone = telephone,
                Email = email
            };

            // The new object is also assigned directly on the current Demande, in addition to the
            // notification below.
            Demande.IntermediaireVente = intermediaireVente;
            NotifyPropertyChange(d => d.IntermediaireVente, intermediaireVente);
        }

        /// <summary>
        /// Loads the concession by code and makes it the request's contributor, both by direct
        /// assignment and by notification.
        /// </summary>
        public void MontageDossierGetTiersCGA(string tiersCGACode)
        {
            var tiersCGA = ServiceMetier.AuthentificationGetConcession(tiersCGACode);
            Demande.Apporteur = tiersCGA;
            NotifyPropertyChange(d => d.Apporteur, tiersCGA);
        }

        /// <summary>
        /// Central path for changes made by this class. Each change is logged as
        /// "expression='value'" on the montage-dossier business logger before being forwarded to
        /// the orchestrator.
        /// </summary>
        public void NotifyPropertyChange(Expression<Func<IDemande, object>> expression, object value)
        {
            ServiceLoggerMetier.LoggerMontageDossier.Info(m => m("{0}='{1}'", expression, value));
            Orchestrateur.NotifyPropertyChange(expression, value);
        }

        /// <summary>
        /// Agency users send one organisation code and all other users send the other. The result
        /// is copied into a list so the service's sequence is read once.
        /// </summary>
        public IEnumerable<string> ObtenirBicDepuisIban(string iban)
        {
            string codeOrganisme = Demande.Utilisateur.EstAgence() ? "OTEA" : "OTEV";
            return ServiceMetier.ObtenirBicDepuisIban(Demande.Utilisateur, iban, codeOrganisme).ToList();
        }

        public IEnumerable<AgentSG> FindAgentSG(string token)
        {
            return ServiceMetier.AccueilFindAgentSG(Demande.Utilisateur, token, "SN");
        }

        public void PermuterTiers()
        {
            Orchestrateur.PermutationContractantCocontractant();
        }

        public bool PeutPermuterContractantCocontractant()
        {
            return Orchestrateur.PeutPermuterContractantCocontractant();
        }

        public bool PeutSauvegarderTarificationEnCours()
        {
            return PeutSauvegarderTarificationEnCours(false);
        }

        /// <summary>
        /// Anonymous mode can never save. Below the transferred status, or in concession mode, only
        /// the tarification screen has to be valid. From the transferred status on, the caller must
        /// allow full validation and tarification, tiers and asset must all be valid. For example,
        /// a transferred request checked through the parameterless overload always returns false.
        /// </summary>
        public bool PeutSauvegarderTarificationEnCours(bool peutSauvegarderSiTouteLaTarificationValide)
        {
            if(ReferentielRepository.MontageDossierModes.EstModeAnonyme(MontageDossierMode))
            {
                return false;
            }

            // DoitValiderTouteLaTarificationPourSauvegarder is false in concession and anonymous
            // modes and below the transferred status, so those cases stop at the tarification
            // check.
            if(!DoitValiderTouteLaTarificationPourSauvegarder())
            {
                return GestionValidationEstTarificationValide();
            }

            if(ReferentielRepository.MontageDossierModes.EstModeConcession(MontageDossierMode))
            {
                return false;
            }

            // Short-circuits in the order written, so the tiers and asset validators run only when
            // the tarification is valid.
            return peutSauvegarderSiTouteLaTarificationValide
                && GestionValidationEstTarificationValide()
                && GestionValidationEstTiersValide()
                && GestionValidationEstBienValide();
        }

        /// <summary>
        /// Same save, discarding the returned wrapper.
        /// </summary>
        public void SauvegarderTarification()
        {
            SauvegarderTarificationAvecRetour();
        }

        /// <summary>
        /// Sauvegarde la tarification en cours
        /// </summary>
        /// <returns>Le retour de la sauvegarde</returns>
        public TarifBOWrapper SauvegarderTarificationAvecRetour()
        {
            try
            {
                Utilisateur utilisateurConnecte = Demande.Utilisateur;
                TarifBOWrapper tarif = GetTarifBOWrapper();

                // Transfer re-quote: when the asset has an Argus key and quotes are not stopped, a
                // fresh quote is attached to the wrapper sent for saving. A failed quote attaches
                // null, because EstimerEngagementReprisePrevar returns null on failure.
                if(!String.IsNullOrEmpty(Demande.Bien.CleArgus) && !ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopCotationArgus))
                {
                    // Ré-estimation d'engagement de reprise de la tarification (lors du transfert)
                    ReponseCotation prevarCoteResult = EstimerEngagementReprisePrevar();
                    tarif.ReponseCotation = prevarCoteResult;
                }


                // With an engagement reprise, at least one depreciation adjustment line is
                // required. Otherwise the save is refused with an exception that the catch below
                // logs and rethrows.
                if(ReferentielRepository.TypesEngagementRepriseRepository.EstAvecReprise(Demande.Tarif.TypeEngagementReprise))
                {
                    if(tarif.TarifBO.EngagementDeReprise == null || tarif.TarifBO.EngagementDeReprise.ListAjustementDepreciation == null || tarif.TarifBO.EngagementDeReprise.ListAjustementDepreciation.Count == 0)
                    {
                        throw new Exception(string.Format(CultureInfo.InvariantCulture, "Le dossier avec engagement de reprise ne contient pas les kilometrages contractuels de surroulage {0}", tarif.TarifBO.IdTarification));
                    }
                }

                // The wrapper returned by the service is the one given back to the caller, not the
                // one sent.
                TarifBOWrapper tarifBOWrapper = ServiceMetier.MontageDossierSauvegardeTarification(utilisateurConnecte, tarif);

                if(tarifBOWrapper != null && tarifBOWrapper.ATarifBO)
                {
                    // A first save, or a save the server stores under another id, changes the
                    // identifiers. They are assigned directly on the current tarif, and the same
                    // id is logged below.
                    if(tarifBOWrapper.TarifBO.IdTarification != Demande.Tarif.Identifiants.Id)
                    {
                        Demande.Tarif.Identifiants = tarifBOWrapper.TarifBO.GetTarifIdentifiant(utilisateurConnecte);
                    }
                }
                // Set last, after everything that could throw, so a failed save leaves the flag
                // false and ActionsPossibles is reloaded on its next read.
                TarificationEnCoursSauvegardee = true;
                DoitMettreAJourActionsPossibles = true;

                Logger.Info(m => m("La tarification est sauvegardée sous le n° {0} pour le code apporteur '{1}'", Demande.Tarif.Identifiants.Id, Demande.Apporteur == null ? "<null>" : Demande.Apporteur.CodeConcession ?? "<null>"));

                return tarifBOWrapper;
            }
            catch(Exception ex)
            {
                Logger.Warn("Une erreur est survenue lors de la sauvegarde de la tarification en cours.", ex);
                throw;
            }
        }
        #endregion Methodes

        #region Methodes Privées
        /// <summary>
        /// An unsaved tarification gets locally computed actions. A saved one asks the portfolio
        /// service by identifiers, and on failure keeps the previous cache, which can be null.
        /// </summary>
        private ActionsPossibles GetActionsPossibles()
        {
            if(!Demande.Tarif.Identifiants.AId)
            {
                return GetActionsPossiblesPourTarificationNonSauvegardee();
            }

            try
            {
                Logger.Trace(m => m("Tentative de récupération des actions possibles pour la tarification n°{0}.", Demande.Tarif.Identifiants.Id));
                ActionsPossibles actionsPossibles = ServiceMetier.PorteFeuilleGetActionsPossibles(Demande.Utilisateur, Demande.Tarif.Identifiants);
                Logger.Trace(m => m("Les actions possibles pour la tarification n°{0} ont été correctement récupéré.", Demande.Tarif.Identifiants.Id));

                return actionsPossibles;
            }
            catch(Exception ex)
            {
                Logger.Warn("Une erreur est survenue lors de la récupération du droit d'impression des documents contractuels.", ex);
                // Returns the previous value, and the caller then clears the refresh flag, so a
                // failed load is not retried until the next save.
                return _actionsPossibles;
            }
        }

        /// <summary>
        /// Editing is always allowed. TransfertToAgence is true unless the user lacks agency
        /// transfer or the montage is anonymous.
        /// </summary>
        private ActionsPossibles GetActionsPossiblesPourTarificationNonSauvegardee()
        {
            bool peutPrintDocuments = true;

            if(!Demande.Utilisateur.IsActif_TransfertAgence || ReferentielRepository.MontageDossierModes.EstModeAnonyme(MontageDossierMode))
            {
                peutPrintDocuments = false;
            }

            return new ActionsPossibles
            {
                ModifierAffaire = true,
                TransfertToAgence = peutPrintDocuments,
            };
        }

        /// <summary>
        /// Maps a role code to the instance held in the request's own role list, so comparisons
        /// against that list use the same object. It returns null when the code is unknown to the
        /// referential or the role is absent from the request's list, since IndexOf then gives -1.
        /// </summary>
        protected IRoleTiers GetRoleTiers(string roleTiersCode)
        {
            if(!ReferentielRepository.RolesTiers.ContainsCode(roleTiersCode))
            {
                return null;
            }

            var roleTiersIndex = Demande.ReferentielDemande.RolesTiers.IndexOf(ReferentielRepository.RolesTiers.Get(roleTiersCode));
            if(!Demande.ReferentielDemande.RolesTiers.IsIndexInRange(roleTiersIndex))
            {
                return null;
            }

            return Demande.ReferentielDemande.RolesTiers[roleTiersIndex];
        }

        /// <summary>
        /// Asks the orchestrator to build the wrapper from the current tarif. Comparison, save and
        /// price-tag printing all go through this call.
        /// </summary>
        private TarifBOWrapper GetTarifBOWrapper()
        {
            return Orchestrateur.GetTarifBO();
        }

        /// <summary>
        /// Anonymous mode requires a user, a contributor found in the given tarif, a market, a
        /// management company and a network. It keeps only the policies of the chosen market,
        /// blanks every actor, and always loads possible price policies. The vendor list is passed
        /// through unchanged.
        /// </summary>
        private void InitialisationEnModeAnonyme(GestionnaireAffaireDonneesInitialisation donneesInitialisation)
        {
            if(donneesInitialisation.Utilisateur == null)
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur is null", "donneesInitialisation");
            }

            // The contributor is read only from the given TarifBO, never from the initialisation
            // data. A missing one is rejected with TEL_157 only when that error exists in the
            // referential.
            Concession apporteur = donneesInitialisation.TarifBOWrapper?.TarifBO?.Apporteur?.Concession;
            if(apporteur == null && ReferentielRepository.Erreurs.TEL_157 != null)
            {
                throw new ExceptionMetier(ReferentielRepository.Erreurs.TEL_157.Code, ReferentielRepository.Erreurs.TEL_157.Libelle, false);
            }

            if(donneesInitialisation.Marche == null)
            {
                throw new ArgumentException("donneesInitialisation.Marche is null", "donneesInitialisation");
            }

            if(donneesInitialisation.SocieteGestion == null)
            {
                throw new ArgumentException("donneesInitialisation.SocieteGestion is null", "donneesInitialisation");
            }

            if(donneesInitialisation.Reseau == null)
            {
                throw new ArgumentException("donneesInitialisation.Reseau is null", "donneesInitialisation");
            }

            // Policies without a market, or of another market, are dropped. For example, with
            // market code A, a list holding one A and one B policy keeps only the A one. A null
            // list becomes an empty one.
            var politiquesPrix = donneesInitialisation.PolitiquesPrix != null ? donneesInitialisation.PolitiquesPrix.Where(p => p.Marche != null && p.Marche.CodeMarche == donneesInitialisation.Marche.Code).ToList() : new List<PolitiquePrix>();
            var politiquesPrestation = donneesInitialisation.PolitiquesPrestation != null ? donneesInitialisation.PolitiquesPrestation.Where(p => p.Marche != null && p.Marche.CodeMarche == donneesInitialisation.Marche.Code).ToList() : new List<PolitiquePrestation>();

            donneesInitialisation.PolitiquesPrix = politiquesPrix;
            donneesInitialisation.PolitiquesPrestation = politiquesPrestation;

            // Actors are cleared after validation, so an anonymous tarification never carries
            // contributor, supplier, buyer-back, channel or sales intermediary.
            donneesInitialisation.Apporteur = null;
            donneesInitialisation.Fournisseur = null;
            donneesInitialisation.Repreneur = null;
            donneesInitialisation.Canal = null;
            donneesInitialisation.TiersIntermediaireVente = null;

            InitialisationInternal(donneesInitialisation, true);
        }

        /// <summary>
        /// Concession mode derives everything from the connected user: the market from the user's
        /// market code, and contributor and supplier from the user's concession. Management
        /// company, network and the other actors are cleared, and possible price policies are not
        /// loaded.
        /// </summary>
        private void InitialisationEnModeConcession(GestionnaireAffaireDonneesInitialisation donneesInitialisation)
        {
            if(donneesInitialisation.Utilisateur == null)
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur is null", "donneesInitialisation");
            }

            if(donneesInitialisation.Utilisateur.Concession == null)
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur.Concession is null", "donneesInitialisation");
            }

            // The user's market code must exist in the referential, otherwise an ArgumentException
            // is thrown before anything is changed.
            if(!ReferentielRepository.Marches.ContainsCode(donneesInitialisation.Utilisateur.CodeMarche))
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur.CodeMarche is not a supported Marche", "donneesInitialisation");
            }

            donneesInitialisation.Marche = ReferentielRepository.Marches.Get(donneesInitialisation.Utilisateur.CodeMarche);
            donneesInitialisation.SocieteGestion = null;
            donneesInitialisation.Reseau = null;

            // Contributor and supplier are the same concession object, which the null check above
            // guarantees is present.
            donneesInitialisation.Apporteur = donneesInitialisation.Utilisateur.Concession;
            donneesInitialisation.Fournisseur = donneesInitialisation.Utilisateur.Concession;
            donneesInitialisation.Repreneur = null;
            donneesInitialisation.Canal = null;
            donneesInitialisation.TiersIntermediaireVente = null;

            // Vendors are loaded for the contributor's concession code. A missing contributor or
            // an empty code gives an empty list, never null.
            if(donneesInitialisation.Apporteur != null && !String.IsNullOrEmpty(donneesInitialisation.Apporteur.CodeConcession))
            {
                string codeConcessionEnCours = donneesInitialisation.Apporteur.CodeConcession;
                List<VendeurEKIP> vendeurEKIPs = ServiceMetier.MontageDossierGetListVendeursEKIPByCodeConcession(codeConcessionEnCours);
                donneesInitialisation.Vendeurs = vendeurEKIPs;
            }
            else
            {
                donneesInitialisation.Vendeurs = new List<VendeurEKIP>();
            }
            InitialisationInternal(donneesInitialisation, false);
        }

        /// <summary>
        /// Acting on behalf of a contributor: market, contributor, supplier and buyer-back come
        /// from the given tarif when it holds different values, otherwise from the initialisation
        /// data. Market, contributor and supplier must end up non-null. Policies are merged,
        /// vendors are loaded, and the fields that mode does not use are cleared.
        /// </summary>
        private void InitialisationEnModePourLeCompteDe(GestionnaireAffaireDonneesInitialisation donneesInitialisation)
        {
            if(donneesInitialisation.Utilisateur == null)
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur is null", "donneesInitialisation");
            }

            IMarche marche = null;
            Concession apporteur = null;
            TiersCGA fournisseur = null;
            TiersCGA repreneur = null;

            // The fallback assignment gives the same value the Try method already put in the out
            // parameter, so the result is the tarif's market when it differs and the given market
            // otherwise.
            if(!TryExtraireMarcheDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Marche, out marche))
            {
                marche = donneesInitialisation.Marche;
            }

            if(marche == null)
            {
                throw new InvalidOperationException("Le marché à utiliser ne peut être null");
            }

            donneesInitialisation.Marche = marche;

            if(!TryExtraireApporteurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Apporteur, out apporteur))
            {
                apporteur = donneesInitialisation.Apporteur;
            }

            if(apporteur == null)
            {
                throw new InvalidOperationException("L'apporteur à utiliser ne peut être null");
            }

            donneesInitialisation.Apporteur = apporteur;

            if(!TryExtraireFournisseurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Fournisseur, out fournisseur))
            {
                fournisseur = donneesInitialisation.Fournisseur;
            }

            if(fournisseur == null)
            {
                throw new InvalidOperationException("Le fournisseur à utiliser ne peut être null");
            }

            donneesInitialisation.Fournisseur = fournisseur;

            // The buyer-back is the only actor here that may remain null.
            if(!TryExtraireRepreneurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Repreneur, out repreneur))
            {
                repreneur = donneesInitialisation.Repreneur;
            }

            donneesInitialisation.Repreneur = repreneur;

            // The given policies are first filtered to the chosen market, as in anonymous mode.
            var politiquesPrixEnfant = donneesInitialisation.PolitiquesPrix != null ? donneesInitialisation.PolitiquesPrix.Where(p => p.Marche != null && p.Marche.CodeMarche == donneesInitialisation.Marche.Code).ToList() : new List<PolitiquePrix>();
            var politiquesPrestationEnfant = donneesInitialisation.PolitiquesPrestation != null ? donneesInitialisation.PolitiquesPrestation.Where(p => p.Marche != null && p.Marche.CodeMarche == donneesInitialisation.Marche.Code).ToList() : new List<PolitiquePrestation>();

            var politiquesPrix = ServiceMetier.MontageDossierGetPolitiquePrix(donneesInitialisation.Utilisateur, donneesInitialisation.Marche.Code, donneesInitialisation.Apporteur.CodeConcession) ?? new List<PolitiquePrix>();
            var politiquesPrestation = ServiceMetier.MontageDossierGetPolitiquePrestation(donneesInitialisation.Utilisateur, donneesInitialisation.Marche.Code, donneesInitialisation.Apporteur.CodeConcession) ?? new List<PolitiquePrestation>();
            // Union with the policies the service returns for this market and contributor removes
            // duplicates according to the policy types' equality. A null service answer counts as
            // an empty list.
            donneesInitialisation.PolitiquesPrix = politiquesPrixEnfant.Union(politiquesPrix).ToList();
            donneesInitialisation.PolitiquesPrestation = politiquesPrestationEnfant.Union(politiquesPrestation).ToList();

            if(donneesInitialisation.Apporteur != null && !String.IsNullOrEmpty(donneesInitialisation.Apporteur.CodeConcession))
            {
                string codeConcessionEnCours = donneesInitialisation.Apporteur.CodeConcession;
                List<VendeurEKIP> vendeurEKIPs = ServiceMetier.MontageDossierGetListVendeursEKIPByCodeConcession(codeConcessionEnCours);
                donneesInitialisation.Vendeurs = vendeurEKIPs;
            }
            else
            {
                donneesInitialisation.Vendeurs = new List<VendeurEKIP>();
            }

            // Cleared last, after the policy and vendor lookups, so this mode never keeps a
            // management company, network, channel or sales intermediary.
            donneesInitialisation.SocieteGestion = null;
            donneesInitialisation.Reseau = null;
            donneesInitialisation.Canal = null;
            donneesInitialisation.TiersIntermediaireVente = null;

            // Possible price policies are always loaded in this mode.
            InitialisationInternal(donneesInitialisation, true);
        }

        /// <summary>
        /// Acquisition-channel modes resolve market, management company, network, contributor,
        /// supplier, buyer-back, channel and sales intermediary in that order, each preferring a
        /// differing value from the given tarif. All except buyer-back and sales intermediary must
        /// be non-null. Only price policies are merged with the service's, and prestation policies
        /// pass through unfiltered.
        /// </summary>
        private void InitialisationEnModePourLeCompteDUnCanalAcquisition(GestionnaireAffaireDonneesInitialisation donneesInitialisation)
        {
            if(donneesInitialisation.Utilisateur == null)
            {
                throw new ArgumentException("donneesInitialisation.Utilisateur is null", "donneesInitialisation");
            }

            IMarche marche = null;
            ISocieteGestion societeGestion = null;
            IReseau reseau = null;
            Concession apporteur = null;
            TiersCGA fournisseur = null;
            TiersCGA repreneur = null;
            ICanal canal = null;
            TiersIntermediaireVente tiersIntermediaireVente = null;

            if(!TryExtraireMarcheDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Marche, out marche))
            {
                marche = donneesInitialisation.Marche;
            }

            if(marche == null)
            {
                throw new InvalidOperationException("Le marché à utiliser ne peut être null");
            }

            donneesInitialisation.Marche = marche;

            if(!TryExtraireSocieteGestionDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.SocieteGestion, out societeGestion))
            {
                societeGestion = donneesInitialisation.SocieteGestion;
            }

            if(societeGestion == null)
            {
                throw new InvalidOperationException("La société de gestion à utiliser ne peut être null");
            }

            donneesInitialisation.SocieteGestion = societeGestion;

            if(!TryExtraireReseauDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Reseau, out reseau))
            {
                reseau = donneesInitialisation.Reseau;
            }

            if(reseau == null)
            {
                throw new InvalidOperationException("Le réseau à utiliser ne peut être null");
            }

            donneesInitialisation.Reseau = reseau;

            if(!TryExtraireApporteurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Apporteur, out apporteur))
            {
                apporteur = donneesInitialisation.Apporteur;
            }

            if(apporteur == null)
            {
                throw new InvalidOperationException("L'apporteur à utiliser ne peut être null");
            }

            donneesInitialisation.Apporteur = apporteur;

            if(!TryExtraireFournisseurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Fournisseur, out fournisseur))
            {
                fournisseur = donneesInitialisation.Fournisseur;
            }

            if(fournisseur == null)
            {
                throw new InvalidOperationException("Le fournisseur à utiliser ne peut être null");
            }

            donneesInitialisation.Fournisseur = fournisseur;

            // Buyer-back and sales intermediary follow the same tarif-first rule but may stay
            // null.
            if(!TryExtraireRepreneurDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Repreneur, out repreneur))
            {
                repreneur = donneesInitialisation.Repreneur;
            }

            donneesInitialisation.Repreneur = repreneur;

            if(!TryExtraireCanalDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.Canal, out canal))
            {
                canal = donneesInitialisation.Canal;
            }

            if(canal == null)
            {
                throw new InvalidOperationException("Le canal à utiliser ne peut être null");
            }


            donneesInitialisation.Canal = canal;

            if(!TryExtraireTiersIntermediaireVenteDepuisTarifBO(donneesInitialisation.TarifBOWrapper, donneesInitialisation.TiersIntermediaireVente, out tiersIntermediaireVente))
            {
                tiersIntermediaireVente = donneesInitialisation.TiersIntermediaireVente;
            }

            donneesInitialisation.TiersIntermediaireVente = tiersIntermediaireVente;


            // Always true in these modes, so possible price policies are always loaded.
            bool doitChargerPolitiquesPossibles = true;

            // The given price policies are merged without market filtering, unlike the other
            // modes. Union drops duplicates according to the type's equality.
            var politiquesPrix = ServiceMetier.MontageDossierGetPolitiquePrix(donneesInitialisation.Utilisateur, donneesInitialisation.Marche.Code, donneesInitialisation.Apporteur.CodeConcession) ?? new List<PolitiquePrix>();
            donneesInitialisation.PolitiquesPrix = donneesInitialisation.PolitiquesPrix.Union(politiquesPrix).ToList();

            if(donneesInitialisation.Apporteur != null && !String.IsNullOrEmpty(donneesInitialisation.Apporteur.CodeConcession))
            {
                string codeConcessionEnCours = donneesInitialisation.Apporteur.CodeConcession;
                List<VendeurEKIP> vendeurEKIPs = ServiceMetier.MontageDossierGetListVendeursEKIPByCodeConcession(codeConcessionEnCours);
                donneesInitialisation.Vendeurs = vendeurEKIPs;
            }
            else
            {
                donneesInitialisation.Vendeurs = new List<VendeurEKIP>();
            }

            InitialisationInternal(donneesInitialisation, doitChargerPolitiquesPossibles);
        }

        /// <summary>
        /// Common last step of every initialisation: compute the saved flag, then build the
        /// orchestrator's initialisation data and hand it over.
        /// </summary>
        private void InitialisationInternal(GestionnaireAffaireDonneesInitialisation donneesInitialisation, bool doitChargerPolitiquesPossibles)
        {
            TarifBOWrapper tarifWrapper = donneesInitialisation.TarifBOWrapper;
            // Saved only for an existing tarif that is not being duplicated. For example, an id of
            // 0, a missing TarifBO or a duplicated tarif with id 87 all give false, and id 87
            // without duplication gives true.
            TarificationEnCoursSauvegardee = tarifWrapper != null && tarifWrapper.ATarifBO && tarifWrapper.TarifBO.IdTarification > 0 && !donneesInitialisation.EstDuplication;

            // The flag is computed before Orchestrateur.Initialisation, so if the orchestrator
            // raises Changed during that call, Orchestrateur_Changed sets it back to false.
            IOrchestrateurTarificationDonneesInitialisation orchestrateurTarificationDonneesInitialisation = donneesInitialisation.ToOrchestrateurTarificationDonneesInitialisation(doitChargerPolitiquesPossibles);
            Orchestrateur.Initialisation(orchestrateurTarificationDonneesInitialisation);
        }

        /// <summary>
        /// Any change reported by the orchestrator invalidates the saved state, then is forwarded
        /// to this class's subscribers with the same event arguments.
        /// </summary>
        private void Orchestrateur_Changed(object sender, EventArgs e)
        {
            TarificationEnCoursSauvegardee = false;
            OnChanged(e);
        }

        /// <summary>
        /// Two separate phases, each logged with its own message and rethrown: first the service
        /// call that produces the file path, then opening that path with Process.Start.
        /// </summary>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            if(func == null)
            {
                throw new ArgumentNullException("func");
            }

            string fullFilePath = string.Empty;
            try
            {
                // The delegate receives the business service, so callers choose which document to
                // generate without reaching the service themselves.
                fullFilePath = func(ServiceMetier);
            }
            catch(Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), ex);
                throw;
            }
            try
            {
                // An empty or null path opens nothing and is not treated as an error.
                if(!string.IsNullOrEmpty(fullFilePath))
                {
                    Process.Start(fullFilePath);
                }
            }
            catch(Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), ex);
                throw;
            }
        }

        /// <summary>
        /// The Try extractions below share one rule. The out value starts as the current value, and
        /// the method returns true only when the given tarif supplies a value that differs by code
        /// from the current one. The out value then holds the tarif's value; otherwise it still
        /// holds the current value.
        /// </summary>
        private bool TryExtraireApporteurDepuisTarifBO(TarifBOWrapper tarifBOWrapper, Concession apporteurEnCours, out Concession apporteurAUtiliser)
        {
            apporteurAUtiliser = apporteurEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var apporteur = tarifBOWrapper.GetApporteur();
            if(apporteur == null)
            {
                return false;
            }

            // Same concession code means no change, so the caller keeps its own instance rather
            // than the tarif's.
            if(apporteurEnCours != null && apporteurEnCours.CodeConcession == apporteur.CodeConcession)
            {
                return false;
            }

            apporteurAUtiliser = apporteur;
            return true;
        }

        /// <summary>
        /// The channel is resolved through the referential by the tarif's channel code. A code
        /// unknown to the referential keeps the current channel.
        /// </summary>
        private bool TryExtraireCanalDepuisTarifBO(TarifBOWrapper tarifBOWrapper, ICanal canalEnCours, out ICanal canalAUtiliser)
        {
            canalAUtiliser = canalEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var codeCanal = tarifBOWrapper.GetCanalCode();
            if(!ReferentielRepository.Canaux.ContainsCode(codeCanal))
            {
                return false;
            }

            if(canalEnCours != null && canalEnCours.Code == codeCanal)
            {
                return false;
            }

            canalAUtiliser = ReferentielRepository.Canaux.Get(codeCanal);
            return true;
        }

        /// <summary>
        /// Compares suppliers by concession code, like the contributor and buyer-back extractions.
        /// </summary>
        private bool TryExtraireFournisseurDepuisTarifBO(TarifBOWrapper tarifBOWrapper, TiersCGA fournisseurEnCours, out TiersCGA fournisseurAUtiliser)
        {
            fournisseurAUtiliser = fournisseurEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var fournisseur = tarifBOWrapper.GetFournisseur();
            if(fournisseur == null)
            {
                return false;
            }

            if(fournisseurEnCours != null && fournisseurEnCours.CodeConcession == fournisseur.CodeConcession)
            {
                return false;
            }

            fournisseurAUtiliser = fournisseur;
            return true;
        }

        /// <summary>
        /// The market is taken from the referential by the tarif's market code. For example,
        /// current market A and tarif code B give true with market B; tarif code A, or a code
        /// absent from the referential, gives false with market A.
        /// </summary>
        private bool TryExtraireMarcheDepuisTarifBO(TarifBOWrapper tarifBOWrapper, IMarche marcheEnCours, out IMarche marcheAUtiliser)
        {
            marcheAUtiliser = marcheEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var codeMarche = tarifBOWrapper.GetMarcheCode();
            if(!ReferentielRepository.Marches.ContainsCode(codeMarche))
            {
                return false;
            }

            if(marcheEnCours != null && marcheEnCours.Code == codeMarche)
            {
                return false;
            }

            marcheAUtiliser = ReferentielRepository.Marches.Get(codeMarche);
            return true;
        }

        /// <summary>
        /// Compares buyer-backs by concession code. A tarif without a buyer-back keeps the current
        /// one, even when that is null.
        /// </summary>
        private bool TryExtraireRepreneurDepuisTarifBO(TarifBOWrapper tarifBOWrapper, TiersCGA repreneurEnCours, out TiersCGA repreneurAUtiliser)
        {
            repreneurAUtiliser = repreneurEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var repreneur = tarifBOWrapper.GetRepreneur();
            if(repreneur == null)
            {
                return false;
            }

            if(repreneurEnCours != null && repreneurEnCours.CodeConcession == repreneur.CodeConcession)
            {
                return false;
            }

            repreneurAUtiliser = repreneur;
            return true;
        }

        /// <summary>
        /// The network follows the same code-and-referential rule as the market.
        /// </summary>
        private bool TryExtraireReseauDepuisTarifBO(TarifBOWrapper tarifBOWrapper, IReseau reseauEnCours, out IReseau reseauAUtiliser)
        {
            reseauAUtiliser = reseauEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var codeReseau = tarifBOWrapper.GetReseauCode();
            if(!ReferentielRepository.Reseaux.ContainsCode(codeReseau))
            {
                return false;
            }

            if(reseauEnCours != null && reseauEnCours.Code == codeReseau)
            {
                return false;
            }

            reseauAUtiliser = ReferentielRepository.Reseaux.Get(codeReseau);
            return true;
        }

        /// <summary>
        /// The management company follows the same code-and-referential rule as the market.
        /// </summary>
        private bool TryExtraireSocieteGestionDepuisTarifBO(TarifBOWrapper tarifBOWrapper, ISocieteGestion societeGestionEnCours, out ISocieteGestion societeGestionAUtiliser)
        {
            societeGestionAUtiliser = societeGestionEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var codeSG = tarifBOWrapper.GetSocieteGestionCode();
            if(!ReferentielRepository.SocietesGestion.ContainsCode(codeSG))
            {
                return false;
            }

            if(societeGestionEnCours != null && societeGestionEnCours.Code == codeSG)
            {
                return false;
            }

            societeGestionAUtiliser = ReferentielRepository.SocietesGestion.Get(codeSG);
            return true;
        }

        /// <summary>
        /// The sales intermediary has no single code. Equality is decided by
        /// ExtensionsOfTiersIntervenant.EqualsExtension, and an equal tarif value keeps the current
        /// instance.
        /// </summary>
        private bool TryExtraireTiersIntermediaireVenteDepuisTarifBO(TarifBOWrapper tarifBOWrapper, TiersIntermediaireVente tiersIntermediaireVenteEnCours, out TiersIntermediaireVente tiersIntermediaireVenteAUtiliser)
        {
            tiersIntermediaireVenteAUtiliser = tiersIntermediaireVenteEnCours;

            if(tarifBOWrapper == null || !tarifBOWrapper.ATarifBO)
            {
                return false;
            }

            var tiers = tarifBOWrapper.GetTiersIntermediaireVente();
            if(tiers == null)
            {
                return false;
            }

            // When no current intermediary exists, any intermediary found in the tarif is taken.
            if(tiersIntermediaireVenteEnCours != null && Bo.Tiers.ExtensionsOfTiersIntervenant.EqualsExtension(tiersIntermediaireVenteEnCours, tiers))
            {
                return false;
            }

            tiersIntermediaireVenteAUtiliser = tiers;
            return true;
        }

        /// <summary>
        /// True when the referential says the asset was identified through a plate search. This
        /// blocks brand and range selection.
        /// </summary>
        private bool EstBienRecherchePlaque()
        {
            return ReferentielRepository.IdentificationsBien.EstBienIdentifierRecherchePlaque(Demande.MetaDonneesConfigurationBien.IdentificationBien);
        }

        /// <summary>
        /// Read from the network metadata. It blocks range and model selection.
        /// </summary>
        private bool EstApporteurNonAssocieReseauMarque()
        {
            return Demande.MetaDonneesReseau.EstApporteurNonAssocieReseauMarque;
        }

        /// <summary>
        /// Only used vehicles are checked: no registration date, or a date later than the
        /// application's current time, counts as incorrect. For example, a used car dated next
        /// month returns true, and a new car always returns false.
        /// </summary>
        private bool EstVehiculeOccasionAvecDateImmatriculationIncorrect()
        {
            if(ReferentielRepository.EtatsVehicule.EstOccassion(Demande.Bien.EtatVehicule))
            {
                if(!Demande.Bien.DateMiseEnCirculation.HasValue)
                {
                    return true;
                }
                else
                {
                    return Demande.Bien.DateMiseEnCirculation.Value > ApplicationDateTime.Now;
                }
            }
            return false;
        }

        private bool EstBienSansCleArgus()
        {
            return !String.IsNullOrEmpty(Demande.Bien.CleArgus);
        }


        #endregion Methodes Privées

    }
}
