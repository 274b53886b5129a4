/*
 * Holds the decision state of one tariff for the screens and passes each request to
 * IServiceMetierTelefi with the current user. DemarreDecision, RechargerAffaire and
 * RechargerSyntheseDecision load SyntheseDecision. UnLoadSyntheseDecision clears it. Most other
 * members read SyntheseDecision.Tarif, so they need a loaded synthesis first. DemarreGestionNotes
 * sets the tariff that GetSyntheseTarification reads. Error handling differs by method: some turn
 * a BusinessException into false plus a message array, while others log and rethrow. The two print
 * methods get a file path from the business service and pass it to OuvreFichier, which opens it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.Decision.Services.Decision
{
    /// <summary>
    /// Service de décision
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllInterfaces)]
    public class DecisionService : IDecisionService
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection at type
        /// initialisation.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IGestionAccordContext GestionAccordContext;
        private readonly IMontageDossierContext MontageDossierContext;
        /// <summary>
        /// Supplies tiers role labels, affair statuses and the mandate status tests that
        /// GetMessageHautGauche uses.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Business back end. Every call made through it passes a user, usually UtilisateurEnCours.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        /// <summary>
        /// Read on every access to UtilisateurEnCours, so the current user is never cached in this
        /// service.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public DecisionService(IServiceMetierTelefi serviceMetierTelefi, ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IMontageDossierContext montageDossierContext, IGestionAccordContext gestionAccordContext)
        {
            // Each dependency is checked before any field is set, so a constructed instance always
            // holds all five non-null references.
            if (telefiGlobalContext == null)
                throw new ArgumentNullException("telefiGlobalContext");
            if (serviceMetierTelefi == null)
                throw new ArgumentNullException("serviceMetierTelefi");
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");
            if (montageDossierContext == null)
                throw new ArgumentNullException("montageDossierContext");
            if (gestionAccordContext == null)
                throw new ArgumentNullException("gestionAccordContext");

            ServiceMetierTelefi = serviceMetierTelefi;
            TelefiGlobalContext = telefiGlobalContext;
            ReferentielRepository = referentielRepository;
            MontageDossierContext = montageDossierContext;
            GestionAccordContext = gestionAccordContext;

            // Transfer is allowed by default. Callers may switch it off later through the public
            // setter.
            CanTransfert = true;
        }

        /// <summary>
        /// Tarif de la gestion notes en cours
        /// </summary>
        protected TarifIdentifiant GestionNotesTarification
        { get; set; }

        #region implémentation IDecisionService

        /// <summary>
        /// Ajout Decision Oui Definitif
        /// </summary>
        public bool AjoutDecisionOuiDefinif
        {
            get;
            set;
        }

        /// <summary>
        /// Détermine si le W5-1 peut accéder au bouton Transfert sans passer par l'étude 
        /// du risque
        /// </summary>
        public bool CanTransfert
        {
            get;
            set;
        }

        /// <summary>
        /// Retourne la SyntheseDecision (W5)
        /// </summary>
        public SyntheseDecision SyntheseDecision
        {
            // Null until DemarreDecision runs. Only DemarreDecision, RechargerSyntheseDecision and
            // UnLoadSyntheseDecision change it from outside this class.
            get;
            private set;
        }

        /// <summary>
        /// Retourne le tiers sélectionné pour l'ongle antériorité (W12-2)
        /// </summary>
        public SelectionTiers TiersAnterioriteSelected
        {
            // Changed only through SelectTiersAnteriorite.
            get;
            private set;
        }

        /// <summary>
        /// Retourne le tiers sélectionné pour l'ongle cotation (W12-3)
        /// </summary>
        public SelectionTiers TiersCotationSelected
        {
            get;
            private set;
        }

        /// <summary>
        /// Looked up in the global context on each read, so a change of user there is seen at once
        /// by every call below.
        /// </summary>
        public Utilisateur UtilisateurEnCours
        {
            get { return TelefiGlobalContext.UtilisateurEnCours; }
        }

        /// <summary>
        /// Filled by DemarrerValidationBeneficiairesEffectifs, either from the tiers' own data or
        /// from the server consolidation.
        /// </summary>
        public BeneficiaireEffectifRetourConsolidation BeneficiairesEffectifsAValider
        {
            get;
            private set;
        }

		/// <summary>
		/// Liste des évenements.
		/// Si cette propriété est renseignée, l'historique est basée sur la valeure saisi
		/// sinon c'est le service qui déclenche l'histo.
		/// </summary>
		public IEnumerable<EvenementHisto> EvenementHistos
		{
			// Any caller can set this. When it holds at least one item,
			// DecisionGetHistoriqueEvenement returns it instead of asking the server.
			get;
			set;
		}

        /// <summary>
        /// Retourne le tiers de la liste des StatutHisto [id_tarf]=idTarif (W6 - HISTORIQUE TRAITEMENT) selectionné
        /// </summary>
        /// <param name="idTarif"></param>
        /// <returns>DecisionFindAllStatutHistoByIdTarif</returns>
        public List<StatutHisto> DecisionFindAllStatutHistoByIdTarif(long idTarif)
        {
            // Plain pass-through with the current user.
            return ServiceMetierTelefi.DecisionFindAllStatutHistoByIdTarif(UtilisateurEnCours, idTarif);
        }


        /// <summary>
        /// Retourne les évenements de l'historiques.
        /// </summary>
        public IEnumerable<EvenementHisto> DecisionGetHistoriqueEvenement(long idTarif)
        {
            // A preset list with items wins, and idTarif is then ignored. A preset that is null or
            // empty falls through to the server call.
            if (EvenementHistos != null && EvenementHistos.Any())
                return EvenementHistos;

            // A null answer from the server becomes an empty list, so callers never receive null
            // here.
            return ServiceMetierTelefi.EvenementHistoFindAll(UtilisateurEnCours, idTarif) ?? new List<EvenementHisto>();
        }


		/// <summary>
		/// Permet de demarrer la gestion des notes.
		/// </summary>
		/// <param name="tarifIdentifiant">Identifiant du tarif.</param>
		public void DemarreGestionNotes(TarifIdentifiant tarifIdentifiant)
        {
            // A null identifier is replaced by an empty identifier for the current user. After
            // this call, GetSyntheseTarification therefore never passes null. Before the first
            // call the property is still null.
            GestionNotesTarification = tarifIdentifiant ?? TarifIdentifiant.ObtenirTarifIdentifiantVide(UtilisateurEnCours);
        }

        /// <summary>
        /// Démarrer le service
        /// </summary>
        public void DemarreDecision(TarifIdentifiant tarifId)
        {
            // The result is only assigned if GetSyntheseDecision returns. If it throws, the
            // previous synthesis stays in place.
            SyntheseDecision = GetSyntheseDecision(tarifId);
        }

        /// <summary>
        /// Recharger l'affaire
        /// </summary>
        public void RechargerAffaire(TarifIdentifiant tarifIdentifiant)
        {
            // Same as DemarreDecision, with no compensated EKIP affair number.
            DemarreDecision(tarifIdentifiant);
        }

        /// <summary>
        /// Recupérer les DecisionGetActionPossible (W5 - la gestion du portefeuille)
        /// </summary>
        public ActionsPossibles GetActionPossible()
        {
            // The identifier is rebuilt from the loaded tariff rather than passed in, so
            // SyntheseDecision must be loaded or this throws.
            var tarifIdentifiant = SyntheseDecision.Tarif.GetTarifIdentifiant(UtilisateurEnCours);
            return ServiceMetierTelefi.PorteFeuilleGetActionsPossibles(UtilisateurEnCours, tarifIdentifiant);
        }

        /// <summary>
        /// Plain pass-through by affair id with the current user.
        /// </summary>
        public List<BoDecision> GetListDecision(string idAffaire)
        {
            return ServiceMetierTelefi.DecisionGetListDecision(UtilisateurEnCours, idAffaire);
        }

        /// <summary>
        /// Plain pass-through by affair id with the current user.
        /// </summary>
        public List<Enquete> GetListEnqueteIdAffaire(string idAffaire)
        {
            return ServiceMetierTelefi.DecisionGetListEnquete(UtilisateurEnCours, idAffaire);
        }

        /// <summary>
        /// Builds the bottom-left information zone. Unlike GetMessageHautGauche, nothing here is
        /// tested for null, so SyntheseDecision, its Tarif and its PrecoComplete must all be
        /// loaded.
        /// </summary>
        public ZoneInformationContenu GetMessageBasGauche()
        {
            var result = new ZoneInformationContenu();

            // The lines appear in call order: preconisation date, agency label, amount, score,
            // then debt ratio.
            result.Normal(DecisionMainResource.PrecoInfo, SyntheseDecision.PrecoComplete.DatePreconisation);
            result.Normal(SyntheseDecision.PrecoComplete.LibelleAgen);

            // A "CRED" product shows the TTC amount to finance with default formatting. Any other
            // product shows the HT lent value with "N2": two decimals and the current culture's
            // group separators, so 12345.6 becomes 12,345.60 under en-US.
            if (SyntheseDecision.Tarif.ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
                result.Normal(DecisionMainResource.MontantDecouvert, SyntheseDecision.Tarif.MontantAFinancerTTC.ToString());
            else
                result.Normal(DecisionMainResource.ValeurPretee, SyntheseDecision.Tarif.GetValeurePreteeHT().ToString("N2"));

            // Score and debt ratio come from the preconisation complement and from the contracting
            // tiers.
            result.Normal(DecisionMainResource.ScorePreco, SyntheseDecision.PrecoComplete.ComplementPreconisation.ResultatScore);
            result.Normal(DecisionMainResource.TauxEndettement, SyntheseDecision.PrecoComplete.TiersContractant.TauxEndettement);

            return result;
        }

        /// <summary>
        /// Récupère les informations de la zone haut gauche.
        /// </summary>
        public ZoneInformationContenu GetMessageHautGauche()
        {
            // Builds the top-left information zone. With no synthesis or no tariff it is returned
            // empty instead of throwing.
            ZoneInformationContenu zoneInfos = new ZoneInformationContenu();

            if (SyntheseDecision != null
                && SyntheseDecision.Tarif != null)
            {
                zoneInfos.Normal(DecisionMainResource.Identifiant, SyntheseDecision.Tarif.IdTarification);

                // The Contractant and Caution role labels are cut to their first 4 characters: an
                // 11-character label keeps 4. Substring throws ArgumentOutOfRangeException if a
                // label is shorter than the length asked.
                const int longueurLibelleRole = 4;
                if (SyntheseDecision.Tarif.Contractant != null)
                {
                    // The same three arguments are passed to GetDenominationTiers for every tiers,
                    // so all names are formatted alike.
                    string denomination = SyntheseDecision.Tarif.Contractant.GetDenominationTiers(false, null, true);
                    zoneInfos.Normal(DecisionMainResource.NomTiers,
                        ReferentielRepository.RolesTiers.Contractant.Libelle.Substring(0, longueurLibelleRole), denomination);
                }

                // The CoContractant label is cut to 7 characters instead of 4.
                const int longueurLibelleCoContractant = 7;
                if (SyntheseDecision.Tarif.CoContractant != null)
                {
                    string denomination = SyntheseDecision.Tarif.CoContractant.GetDenominationTiers(false, null, true);
                    zoneInfos.Normal(DecisionMainResource.NomTiers,
                        ReferentielRepository.RolesTiers.CoContractant.Libelle.Substring(0, longueurLibelleCoContractant), denomination);
                }

                // The Caution label reuses the 4-character length defined for the contractant.
                if (SyntheseDecision.Tarif.Caution != null)
                {
                    string denomination = SyntheseDecision.Tarif.Caution.GetDenominationTiers(false, null, true);
                    zoneInfos.Normal(DecisionMainResource.NomTiers,
                        ReferentielRepository.RolesTiers.Caution.Libelle.Substring(0, longueurLibelleRole), denomination);
                }

                // An unknown status code gives null, and the status line is then skipped.
                var statut = ReferentielRepository.Statuts.Get(SyntheseDecision.Tarif.Statut);
                if (statut != null)
                    zoneInfos.Normal(DecisionMainResource.StatutAffaire, statut.LibelleAgence);

                //Picto
                var pictoCollection = new List<EPicto>();

                // A dematerialised affair adds the waiting-for-signature picto. An active client
                // deposit space adds the mobile picto, so both can appear together.
                if (SyntheseDecision.Tarif.IsAffaireDematerialisee)
                    pictoCollection.Add(EPicto.AttenteSignature);

                if (SyntheseDecision.Tarif.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive)
                    pictoCollection.Add(EPicto.MobileEstActive);

                // conditions pour afficher le(s) picto(s) dans la le bandeau gauche
                if (pictoCollection.Count > 0)
                    zoneInfos.Picto(pictoCollection.ToArray());

                // Only the first mandate is tested for null before the whole list is sorted by
                // creation date.
                if (SyntheseDecision.Tarif.ListMandats != null && SyntheseDecision.Tarif.ListMandats.Count > 0
                    && SyntheseDecision.Tarif.ListMandats.First() != null)
                {
                    // The most recently created mandate is used. OrderByDescending is stable, so
                    // equal dates keep list order and the earlier entry wins.
                    Bo.Tiers.Mandat mandat = SyntheseDecision.Tarif.ListMandats.OrderByDescending(m => m.DateCreation).FirstOrDefault();

                    if (mandat != null && mandat.ListMandatsHisto != null && mandat.ListMandatsHisto.Count > 0
                        && mandat.ListMandatsHisto.First() != null)
                    {
                        // The most recent history entry of that mandate gives the status shown.
                        Bo.Tiers.MandatHisto mandatHisto = mandat.ListMandatsHisto.OrderByDescending(mh => mh.DateCreation).FirstOrDefault();

                        // Gives e.g. "RUM : " followed by the mandate's NoRum, a space and the
                        // latest status code.
                        string txtToAdd = "RUM : " + mandat.NoRum + " " + (mandatHisto).CodeStatut;

                        // Tests run in order: in study gives Important, cancelled or terminated
                        // gives Critique, any other status gives Normal.
                        if (ReferentielRepository.StatutsMandat.EstEnEtude(mandatHisto.CodeStatut))
                        {
                            zoneInfos.Important(txtToAdd);
                        }
                        else if (ReferentielRepository.StatutsMandat.EstAnnule(mandatHisto.CodeStatut) ||
                                 ReferentielRepository.StatutsMandat.EstResilie(mandatHisto.CodeStatut))
                        {
                            zoneInfos.Critique(txtToAdd);
                        }
                        else
                        {
                            zoneInfos.Normal(txtToAdd);
                        }
                    }
                }
            }

            return zoneInfos;
        }

        /// <summary>
        /// Imprimmer les documents contractuels.
        /// </summary>
        /// <param name="tarifIdentifiant">Retourne le Identifiant de Tarif Minimal (W5 - bouton IMPR.DOCUMENTS CONTRAUTELS)</param>
        /// <param name="estRectoVerso">Est (true) ou n'est pas (false) recto/verso.</param>
        public void ImprimerDocumentsContractuels(TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            // Any error from producing or opening the documents reaches the caller, unlike
            // ImprimerFicheDS, which catches it.
            OuvreFichier(s => s.EditerDocumentsContractuels(UtilisateurEnCours, tarifIdentifiant, estRectoVerso));
        }

        /// <summary>
        /// Imprimmer Fiche Decision
        /// </summary>
        public void ImprimerFicheDS(TarifIdentifiant tarifIdentifiant, out string[] MessageErreur)
        {
            // Stays null on success. On any exception the error is logged and returned as a
            // one-element message array instead of being thrown.
            MessageErreur = null;
            try
            {
                OuvreFichier(s => s.EditerFicheDecision(UtilisateurEnCours, tarifIdentifiant));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageErreur = new[] { ex.Message };
            }
        }

        /// <summary>
        /// Modifier Affaire
        /// </summary>
        public void ModifierAffaire(TarifIdentifiant tarifIdentifiant)
        {
            // Hands the affair over to the dossier-building context. This service's synthesis is
            // left unchanged.
            MontageDossierContext.DemarreAffaire(tarifIdentifiant);
        }

        /// <summary>
        /// Démarrer les bénéficiares effectifs à valider
        /// </summary>
        /// <param name="tarif">Tarif</param>
        public void DemarrerValidationBeneficiairesEffectifs(Tarif tarif)
        {
            //On toujours partie du principe que les BE sont cohérents!
            if (tarif.Contractant.Tiers.EstBeneficiaireEffectifValide() == true
                && tarif.Contractant.Tiers.TryGetBeneficiaireEffectif(out var beneficiaireEffectif))
            {
                // If the contractant's beneficial owners are already valid and can be read, they
                // are wrapped locally with StatutOk null and no server consolidation is done.
                BeneficiairesEffectifsAValider = new BeneficiaireEffectifRetourConsolidation
                                                 {
                                                     BeneficiaireEffectif = beneficiaireEffectif,
                                                     StatutOk = null
                                                 };

                // Returning here is what skips the server call below.
                return;
            }

            // Otherwise the server consolidates the owners for this tariff and its answer replaces
            // the previous value.
            BeneficiairesEffectifsAValider =
                ServiceMetierTelefi.ConsoliderBeneficiaireEffectifDecision(UtilisateurEnCours, tarif.IdTarification);
        }

        /// <summary>
        /// Valider les bénéficiaires effectifs. (W029-2 – Lecture et MAJ des bénéficiaires effectifs (pour D2) - Ecran de validation des BE)
        /// </summary>
        public void ValiderBeneficiairesEffectifs(BeneficiaireEffectif beneficiaireEffectifBO)
        {
            try
            {
                // A non-zero CodeTiers is sent as the id. With zero, the loaded tariff's
                // IdTarification is sent instead, which needs SyntheseDecision to be loaded.
                if (beneficiaireEffectifBO.CodeTiers != 0)
                {
                    ServiceMetierTelefi.DecisionValiderBeneficiairesEffectifs(UtilisateurEnCours, beneficiaireEffectifBO, beneficiaireEffectifBO.CodeTiers);
                }
                else
                {
                    ServiceMetierTelefi.DecisionValiderBeneficiairesEffectifs(UtilisateurEnCours, beneficiaireEffectifBO, SyntheseDecision.Tarif.IdTarification);
                }
            }
            catch (Exception ex)
            {
                // Logged as fatal, then rethrown with its stack intact.
                Logger.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Modifie le flag "RenouvelantPremium" pour une affaire
        /// </summary>
        /// <param name="isCoEmprunteur">si true c'est le co emprunteur qui effectue l'évaluation </param>
        /// <param name="isRenouvelantPremium">si true c'est un premium que l'on prend en option de financement</param>
        /// <returns>Flag de réussite de l'opération</returns>
        public bool ModifierRenouvelantPremium(long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium)
        {
            // Returns true only if the server call completes. A BusinessException gives false. Any
            // other exception is logged as fatal and rethrown.
            try
            {
                ServiceMetierTelefi.DecisionModifierRenouvelantPremium(UtilisateurEnCours, idTarification, isCoEmprunteur, isRenouvelantPremium);
            }
            catch (BusinessException businessException)
            {
                Logger.Error(businessException);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }

            return true;
        }

        /// <summary>
        /// Updates the agency comment on the server and then on the loaded tariff. A
        /// BusinessException gives false plus its message, and other exceptions are rethrown.
        /// </summary>
        public bool ModifierCommentaireAgence(string commentaireAgence, out string[] MessageErreur)
        {
            MessageErreur = null;

            try
            {
                ServiceMetierTelefi.DecisionModifierCommentaireAgence(UtilisateurEnCours, SyntheseDecision.Tarif.IdTarification, commentaireAgence);
                // The local copy is changed only after the server accepted the comment, so a
                // failure leaves the in-memory comment as it was.
                SyntheseDecision.Tarif.CommentaireDecision = commentaireAgence;
            }
            catch (BusinessException businessException)
            {
                Logger.Error(businessException);
                MessageErreur = new[] { businessException.Message };
                return false;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Rechargement et MAJ de la synthese decision (W5)
        /// </summary>
        /// <param name="numeroAffaireEkipCompensee">Paramètre pour inter-compenser et transférer dans EKIP</param>
        public void RechargerSyntheseDecision(string numeroAffaireEkipCompensee)
        {
            // Does nothing when no synthesis is loaded. Otherwise it reloads the same tariff and
            // passes on the compensated EKIP affair number.
            if (SyntheseDecision != null)
            {
                var tarifIdentifiant = SyntheseDecision.Tarif.GetTarifIdentifiant(UtilisateurEnCours);
                SyntheseDecision = GetSyntheseDecision(tarifIdentifiant, numeroAffaireEkipCompensee);
            }
        }

        /// <summary>
        /// Gerer la Decision
        /// </summary>
        /// <param name="Data">BoDecision</param>
        /// <param name="ListMessage">ListMessage</param>
        public bool SaveDecision(BoDecision Data, out string[] ListMessage)
        {
            // Every exception type becomes false plus its message, so this method never throws
            // from the save or the refresh.
            ListMessage = null;
            try
            {
                ServiceMetierTelefi.DecisionAjouterDecision(UtilisateurEnCours, Data);
                // Reloads the tariff after a save. If this refresh fails, the decision is already
                // stored yet the method returns false.
                RefreshTarif();
                return true;
            }
            catch (BusinessException businessException)
            {
                Logger.Error(businessException);
                ListMessage = new[] { businessException.Message };
                return false;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                ListMessage = new[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Gerer Enquete
        /// </summary>
        /// <param name="Data">Enquete</param>
        /// <param name="ListMessage">ListMessage</param>
        public bool SaveEnquete(Enquete Data, out string[] ListMessage)
        {
            // Same error pattern as SaveDecision, but nothing is reloaded afterwards.
            ListMessage = null;

            try
            {
                ServiceMetierTelefi.DecisionAjouterEnquete(UtilisateurEnCours, Data);
                return true;
            }
            catch (BusinessException businessException)
            {
                Logger.Error(businessException);
                ListMessage = new[] { businessException.Message };
                return false;
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                ListMessage = new[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Sélectionner un tiers pour l'ongle Antériorité (W12-2)
        /// </summary>
        public void SelectTiersAnteriorite(SelectionTiers Tiers)
        {
            // Only stores the choice. No server call is made.
            TiersAnterioriteSelected = Tiers;
        }

        /// <summary>
        /// TransfertToEkip (w5)
        /// </summary>
        /// <param name="tarifIdentifiant">Retourne le Identifiant de Tarif Minimal (W5 - bouton TRANSFERT)</param>
        public void TransfertToEkip(TarifIdentifiant tarifIdentifiant)
        {
            // Plain pass-through with the current user.
            ServiceMetierTelefi.DecisionTransfertToEkip(UtilisateurEnCours, tarifIdentifiant);
        }

        public DateTime ProlongerDateTransfertAutoEkip(Tarif tarif)
        {
            // Returns the new automatic transfer date that the server computes for this tariff.
            return ServiceMetierTelefi.ProlongationDateTransfertEkipAuto(UtilisateurEnCours,tarif.IdTarification);
        }

        /// <summary>
        /// Déchargement du service métier
        /// </summary>
        public void UnLoadSyntheseDecision()
        {
            // After this, members that read SyntheseDecision.Tarif without a null test throw.
            // GetMessageHautGauche and RechargerSyntheseDecision test for null first.
            SyntheseDecision = null;
        }

        /// <summary>
        /// Sauvegarde de la note.
        /// </summary>
        public Note NoteAjouter(Note note)
        {
            // Returns the note as the server sends it back after saving.
            return ServiceMetierTelefi.GestionNoteSave(UtilisateurEnCours, note);
        }

        /// <summary>
        /// Récupére la liste des note pour l'affichage.
        /// </summary>
        public List<Note> PorteFeuilleGetNotesProjetByIdProjet(long idProjet)
        {
            // Plain pass-through by project id with the current user.
            return ServiceMetierTelefi.PorteFeuilleGetNotesProjetByIdProjet(UtilisateurEnCours, idProjet);
        }

        public void EtudierRisque(Utilisateur utilisateurEnCours, long idTarification)
        {
            // Uses the user passed in, not UtilisateurEnCours.
            ServiceMetierTelefi.DecisionInitFichierExcelRisque(utilisateurEnCours, idTarification);
        }


        /// <summary>
        /// Decides whether the contractant's postal code lies outside the provider's area.
        /// </summary>
        public bool EstContractantHorsSecteur(Tarif tarif)
        {
            // The provider's concession is cast to TiersCGA. Any other runtime type throws
            // InvalidCastException.
            var codePostalApporteur = ((Bo.ReseauCommercial.TiersCGA) tarif.Apporteur.Concession).Coordonnees.CodePostal;
            var codePostalContractant = tarif.Contractant.Tiers.AdresseTiers.CodePostal;

            // The department is found from the provider's postal code. No department found counts
            // as out of sector. Otherwise the department decides whether the contractant's postal
            // code is not allowed.
            var departementApporteur = ServiceMetierTelefi.FindDepartement(TelefiGlobalContext.UtilisateurEnCours, codePostalApporteur);
            return departementApporteur == null || departementApporteur.EstCodePostalNonAutorise(codePostalContractant);
        }

        #endregion

        /// <summary>
        /// Récupéarer la synthèse de la tarification.
        /// </summary>
        public TarifBOWrapper GetSyntheseTarification()
        {
            // Loads the tariff chosen by DemarreGestionNotes. A null answer becomes a wrapper
            // around a null tariff, so callers always get an object.
            return ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, GestionNotesTarification)
                   ?? new TarifBOWrapper(null, UtilisateurEnCours);
        }

        /// <summary>
        /// Service renvoyant la syntheseDecision en fonction des arguments
        /// </summary>
        /// <param name="tarifIdentifiant">identifiants d'un tarif</param>
        /// <returns>la syntheseDecision</returns>
        private SyntheseDecision GetSyntheseDecision(TarifIdentifiant tarifIdentifiant)
        {
            // Overload used when no compensated EKIP affair is given.
            return GetSyntheseDecision(tarifIdentifiant, null);
        }

        /// <summary>
        /// Service renvoyant la syntheseDecision en fonction des arguments
        /// </summary>
        /// <param name="tarifIdentifiant">identifiants d'un tarif</param>
        /// <returns>la syntheseDecision</returns>
        private SyntheseDecision GetSyntheseDecision(TarifIdentifiant tarifIdentifiant, string numeroAffaireEkipCompensee)
        {
            // Both kinds of exception are logged with their full ToString and rethrown unchanged,
            // so callers see the original type.
            try
            {
                return ServiceMetierTelefi.DecisionGetSyntheseDecision(UtilisateurEnCours, tarifIdentifiant, numeroAffaireEkipCompensee);
            }
            catch (BusinessException ex)
            {
                Logger.Error(ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Ouvre le fichier retourné par la fonction passée en paramètre.
        /// </summary>
        /// <param name="func">Fonction renvoyant le fichier à ouvrir.</param>
        private void OuvreFichier(Func<IServiceMetierTelefi, string> func)
        {
            // A null delegate is refused before anything is called.
            if (func == null)
                throw new ArgumentNullException("func");

            string fullFilePath = String.Empty;
            try
            {
                // Step one gets the path. If this fails, a warning is logged, the error is
                // rethrown and nothing is opened.
                fullFilePath = func(ServiceMetierTelefi);
            }
            catch (Exception ex)
            {
                Logger.Warn(m => m("Une erreur est survenue lors de la récupération du fichier à ouvrir."), ex);
                throw;
            }

            try
            {
                // A null or empty path opens nothing and raises no error. Otherwise the path is
                // handed to Process.Start.
                if (!String.IsNullOrEmpty(fullFilePath))
                    Process.Start(fullFilePath);
            }
            catch (Exception ex)
            {
                // The message is built lazily by the logger, with the path that failed to open.
                Logger.Warn(m => m("Une erreur est survenue lors de l'ouverture du fichier '{0}'.", fullFilePath ?? "<null>"), ex);
                throw;
            }
        }

        private void RefreshTarif()
        {
            // The identifier is rebuilt from the loaded tariff, so SyntheseDecision must still be
            // loaded after the save.
            var tarifIdentifiant = SyntheseDecision.Tarif.GetTarifIdentifiant(UtilisateurEnCours);
            var chargementTarifBO =
                    ServiceMetierTelefi.MontageDossierGetChargementTarifBO(UtilisateurEnCours, tarifIdentifiant);

            // Only the tariff is replaced. The other parts of the synthesis keep their earlier
            // values.
            SyntheseDecision.Tarif = chargementTarifBO.TarifBO;
        }

        /// <summary>
        /// Enumeration utilisée pour les sélections d'un ongle ayant la possibilité de contenir n Tiers (antériorité, cotation)
        /// </summary>
        public enum SelectionTiers
        {
            /// <summary>
            /// Contractant is the first member, so it is the default value of any SelectionTiers
            /// field never assigned.
            /// </summary>
            Contractant,
            CoContractant,
            Caution1,
            Caution2,
            Dirigeant
        }
    }
}
