// Stand-in for the Telefi business server: files (tarifications) saved by clients during the run, read back and searched.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Tarification;

    public partial class ServiceTelefi
    {
        #region Statuts (codes du référentiel des statuts)

        /// <summary>File being built at the dealership.</summary>
        public const string StatutEnMontage = "T000";

        /// <summary>File given up (sans suite).</summary>
        public const string StatutSansSuite = "T900";

        /// <summary>File given up by the dealership while being built (the client's StatutContainer.SansSuiteConcession).</summary>
        public const string StatutSansSuiteConcession = "T930";

        /// <summary>File transferred to the agency, under study.</summary>
        public const string StatutTransfereAgence = "A000";

        /// <summary>File accepted by the agency (decision).</summary>
        public const string StatutAccepte = "A200";

        /// <summary>File refused by the agency (decision).</summary>
        public const string StatutRefuse = "A800";

        /// <summary>File sent to the management system (EKIP) with its business number.</summary>
        public const string StatutTransfereEkip = "A900";

        private static bool EstEnMontage(DossierServeur d) => d.Tarif.Statut != null && d.Tarif.Statut.StartsWith("T", StringComparison.Ordinal) && !EstSansSuite(d);

        private static bool EstSansSuite(DossierServeur d) => d.Tarif.Statut == StatutSansSuite || d.Tarif.Statut == StatutSansSuiteConcession;

        private static bool EstTransfere(DossierServeur d) => d.Tarif.Statut != null && d.Tarif.Statut.StartsWith("A", StringComparison.Ordinal);

        private static bool EstEnEtude(DossierServeur d) => EstTransfere(d) && d.Tarif.Statut != StatutTransfereEkip;

        #endregion

        #region Sauvegarde et lecture d'un dossier

        /// <summary>Stores the file (a new one gets its id) and returns it as stored.</summary>
        public Tarif SaveTarification(Credentials credentials, Tarif tarif)
        {
            var utilisateur = Appelant(credentials);
            if (tarif == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Aucune tarification à sauvegarder.");
            }

            var maintenant = DateTime.Now;
            lock (_entrepot.Verrou)
            {
                var existant = tarif.IdTarification > 0 ? _entrepot.Dossier(tarif.IdTarification) : null;
                if (tarif.IdTarification > 0 && existant == null)
                {
                    throw ErreurMetier(CodeDossierInconnu, "Dossier inconnu : " + tarif.IdTarification);
                }

                var dossier = existant ?? new DossierServeur { LoginCreation = utilisateur.Login, DateCreation = maintenant };
                if (existant == null)
                {
                    tarif.IdTarification = _entrepot.NouvelIdTarif();
                    tarif.DateCreation = maintenant;
                    tarif.CodeLoginCreation = utilisateur.Login;
                }
                else
                {
                    tarif.DateCreation = existant.Tarif.DateCreation;
                    tarif.CodeLoginCreation = existant.Tarif.CodeLoginCreation;
                    tarif.NoAffaire = tarif.NoAffaire ?? existant.Tarif.NoAffaire;
                    tarif.DateModification = maintenant;
                    tarif.CodeLoginModification = utilisateur.Login;
                }
                if (tarif.DateTarification == null)
                {
                    tarif.DateTarification = maintenant;
                }

                var ancienStatut = existant?.Tarif.Statut;
                var ancienProjet = existant?.Tarif.Projet;
                if (string.IsNullOrEmpty(tarif.Statut))
                {
                    tarif.Statut = ancienStatut ?? StatutEnMontage;
                }
                dossier.Tarif = tarif;
                dossier.CodeConcession = tarif.Apporteur?.Concession?.CodeConcession ?? dossier.CodeConcession ?? utilisateur.Concession?.CodeConcession;
                dossier.CodeAgence = tarif.Apporteur?.Concession?.Agence?.CodeAgence ?? dossier.CodeAgence ?? utilisateur.Concession?.Agence?.CodeAgence
                                     ?? utilisateur.ListAgence?.Select(a => a.CodeAgence).FirstOrDefault();
                dossier.Gestionnaire = tarif.Gestionnaire?.Login ?? dossier.Gestionnaire;
                // Every saved file belongs to a project: the one it names, else the one it had; a file without one (or
                // with a project opened by the client, id 0) gets its own. The notes the file carries join its notes once.
                if (tarif.Projet == null || tarif.Projet.IdProjet == 0)
                {
                    tarif.Projet = ancienProjet != null && ancienProjet.IdProjet != 0
                                       ? ancienProjet
                                       : new Projet { IdProjet = tarif.IdTarification, CodeLoginCreation = utilisateur.Login, DateCreaAdm = maintenant };
                }
                foreach (var note in (tarif.ListeNotes ?? new List<Note>()).Where(n => n.IdNote == 0 && !dossier.Notes.Any(d => d.LoginCreation == n.LoginCreation && d.DateCreation == n.DateCreation && d.LibelleNote == n.LibelleNote)))
                {
                    note.IdNote = (int)_entrepot.NouvelIdTechnique();
                    note.Tarification = new Tarif { IdTarification = tarif.IdTarification };
                    dossier.Notes.Add(note);
                }
                if (tarif.Statut != ancienStatut)
                {
                    ChangerStatut(dossier, tarif.Statut, utilisateur);
                }
                dossier.DateDernierMouvement = maintenant;
                _entrepot.Ajouter(dossier);
                return tarif;
            }
        }

        public Tarif GetTarification(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            return DossierExistant(idTarification).Tarif;
        }

        public TarifBOWrapper GetTarifBOWrapper(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            ReponseCotation cotation = null;
            var idCotation = dossier.Tarif.EngagementDeReprise?.IdCotation;
            if (idCotation.HasValue)
            {
                lock (_entrepot.Verrou)
                {
                    _cotations.TryGetValue(idCotation.Value, out cotation);
                }
            }
            return new TarifBOWrapper(dossier.Tarif, utilisateur, cotation);
        }

        /// <summary>A copy of the file, saved under a new id, being built again.</summary>
        public Tarif DuplicateTarification(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            var source = DossierExistant(idTarification);
            var copie = Copier(source.Tarif);
            copie.IdTarification = 0;
            copie.NoAffaire = null;
            copie.Statut = StatutEnMontage;
            copie.DateTarification = null;
            return SaveTarification(credentials, copie);
        }

        public bool TarificationEnCoursDeModif(Credentials credentials, long idTarif, bool tarifEnCoursDeModif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                var avant = dossier.EnCoursDeModif;
                dossier.EnCoursDeModif = tarifEnCoursDeModif;
                return avant;
            }
        }

        public Dictionary<long, DateTime> FindTarifDernierMouvementDateTimes(Credentials credentials, List<long> tarifIdList)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                return (tarifIdList ?? new List<long>()).Select(id => _entrepot.Dossier(id)).Where(d => d != null)
                                                        .ToDictionary(d => d.Tarif.IdTarification, d => d.DateDernierMouvement);
            }
        }

        public ActionsPossibles GetActionsPossibles(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            return ActionsPour(DossierExistant(idTarification), utilisateur);
        }

        #endregion

        #region Cycle de vie du dossier

        public void TransfertToAgenceOneWay(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                if (!EstEnMontage(dossier))
                {
                    throw ErreurMetier(CodeDossierInconnu, "Le dossier " + idTarification + " n'est pas en montage : il ne peut pas être transféré à l'agence.");
                }
                dossier.Tarif.DateTransfertAgence = DateTime.Now;
                ChangerStatut(dossier, StatutTransfereAgence, utilisateur);
            }
        }

        public void ControlerAvantTransfertAgence(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            if (!EstEnMontage(dossier))
            {
                throw ErreurMetier(CodeDossierInconnu, "Le dossier " + idTarification + " n'est pas en montage : il ne peut pas être transféré à l'agence.");
            }
        }

        /// <summary>Outcome of the transfer to the agency: the status the file reached.</summary>
        public RetourPreconisation LectureRetourTransfertAgence(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            if (!EstTransfere(dossier))
            {
                // What the client polls for while the agency has not taken the file yet.
                return new RetourPreconisation { LibellePreconisation = "NON PRETE", CodeStatutTarification = dossier.Tarif.Statut };
            }
            return new RetourPreconisation { CodeStatutTarification = dossier.Tarif.Statut, LibellePreconisation = LibelleStatut(dossier.Tarif.Statut) };
        }

        public Tarif PasserSansSuiteTarification(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                ChangerStatut(dossier, EstEnMontage(dossier) ? StatutSansSuiteConcession : StatutSansSuite, utilisateur);
                return dossier.Tarif;
            }
        }

        public Tarif ReactiverTarification(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                if (!EstSansSuite(dossier))
                {
                    throw ErreurMetier(CodeDossierInconnu, "Seul un dossier sans suite peut être réactivé.");
                }
                ChangerStatut(dossier, StatutEnMontage, utilisateur);
                return dossier.Tarif;
            }
        }

        /// <summary>Sends an accepted file to the management system: it gets its business number.</summary>
        public string TransfertToEkip(Credentials credentials, long idTarification)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                if (!EstEnEtude(dossier))
                {
                    throw ErreurMetier(CodeDossierInconnu, "Le dossier " + idTarification + " n'est pas à l'agence : il ne peut pas être transféré.");
                }
                if (string.IsNullOrEmpty(dossier.Tarif.NoAffaire))
                {
                    dossier.Tarif.NoAffaire = "AF" + idTarification.ToString("D8");
                }
                dossier.Tarif.DateTransfertEkip = DateTime.Now;
                ChangerStatut(dossier, StatutTransfereEkip, utilisateur);
                return dossier.Tarif.NoAffaire;
            }
        }

        /// <summary>Puts the automatic transfer off by 90 days, once: the reminder alert goes off (the client then says it was already done).</summary>
        public DateTime ProlongerDateTransfertEkipAuto(Credentials credentials, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                var date = (dossier.Tarif.DatePrevueTransfertEkip ?? DateTime.Today).AddDays(90);
                dossier.Tarif.DatePrevueTransfertEkip = date;
                Alerte(dossier, "FLG_REL_TRANS_EKIP", false);
                dossier.DateDernierMouvement = DateTime.Now;
                return date;
            }
        }

        /// <summary>Sets one of the file's flag alerts (created when missing), as the client's TarificationAlertesManipulateur reads them by code.</summary>
        private static void Alerte(DossierServeur dossier, string code, bool active)
        {
            var alertes = dossier.Tarif.ListeAlertes?.ToList() ?? new List<TarificationAlerte>();
            var alerte = alertes.FirstOrDefault(a => a.Type?.Code == code);
            if (alerte == null)
            {
                alerte = new TarificationAlerte { IdAlerte = code + "-" + dossier.Tarif.IdTarification, Type = new TarificationAlerteType { Code = code, Type = EAlerteType.Flag }, DateCreation = DateTime.Now };
                alertes.Add(alerte);
            }
            alerte.Active = active;
            alerte.DateMaj = DateTime.Now;
            dossier.Tarif.ListeAlertes = alertes;
        }

        public void ModifierGestionnaireList(Credentials credentials, List<long> listIdTarification, string loginNouveauGestionnaire)
        {
            Appelant(credentials);
            var gestionnaire = UtilisateurParLogin(loginNouveauGestionnaire);
            foreach (var id in listIdTarification ?? new List<long>())
            {
                var dossier = DossierExistant(id);
                lock (_entrepot.Verrou)
                {
                    dossier.Gestionnaire = gestionnaire.Login;
                    dossier.Tarif.Gestionnaire = new Pribenia.Telefi.Bo.Tiers.TiersGestionnaire { Login = gestionnaire.Login, Nom = gestionnaire.Nom, Prenom = gestionnaire.Prenom, AdresseMail = gestionnaire.Mail };
                    dossier.DateDernierMouvement = DateTime.Now;
                }
            }
        }

        public void ModifierServiceGestionList(Credentials credentials, List<long> listIdTarification, string codeService)
        {
            Appelant(credentials);
            foreach (var id in listIdTarification ?? new List<long>())
            {
                var dossier = DossierExistant(id);
                lock (_entrepot.Verrou)
                {
                    dossier.CodeService = codeService;
                    dossier.DateDernierMouvement = DateTime.Now;
                }
            }
        }

        #endregion

        #region Recherches de dossiers (portefeuilles)

        public List<TarifList> FindTarificationEnCoursConcession(Credentials credentials, string statut, string contractant, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, bool? affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => (EstEnMontage(d) || d.Tarif.Statut == StatutSansSuiteConcession) && DeLaConcession(d, utilisateur, null) && IntegreeParWeb(d, affaireIntegreeParWeb), statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, null, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationTransfereeConcession(Credentials credentials, string statut, string contractant, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, bool? affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => EstTransfere(d) && DeLaConcession(d, utilisateur, null) && IntegreeParWeb(d, affaireIntegreeParWeb), statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, null, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationEnCoursExterneMultiSite(Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, List<string> lstCodeService, bool? affaireIntegreeParWeb, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => (EstEnMontage(d) || d.Tarif.Statut == StatutSansSuiteConcession) && DeLaConcession(d, utilisateur, codeConcession) && DuGestionnaire(d, gestionnaireCode) && IntegreeParWeb(d, affaireIntegreeParWeb), statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, lstCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationTransfereeExterneMultiSite(Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, List<string> lstCodeService, bool? affaireIntegreeParWeb, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => EstTransfere(d) && DeLaConcession(d, utilisateur, codeConcession) && DuGestionnaire(d, gestionnaireCode) && IntegreeParWeb(d, affaireIntegreeParWeb), statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, lstCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationEnCoursAgence(Credentials credentials, string statut, string contractant, string codeConcession, string gestionnaireCode, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => EstEnMontage(d) && DeLAgence(d, utilisateur, codeConcession) && DuGestionnaire(d, gestionnaireCode), statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, null, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationEnEtudeAgence(Credentials credentials, string statut, string contractant, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, List<string> provenanceCodesInclus, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => EstEnEtude(d) && DeLAgence(d, utilisateur, codeConcession)
                                      && (provenanceCodesInclus == null || provenanceCodesInclus.Count == 0 || provenanceCodesInclus.Contains(d.Tarif.CodeProvenance)),
                              statut, contractant, null, dateDebutTarification, dateFinTarification, idTarification, listCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationEnEtudeAcceptationDRIS(Credentials credentials, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => EstEnEtude(d) && d.Decisions.Count == 0 && DeLAgence(d, utilisateur, codeConcession), statut, contractant, siren, dateDebutTarification, dateFinTarification, idTarification, listCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationTransfereeAgence(Credentials credentials, List<string> listCodeService, string statut, string codeConcession, DateTime? dateDebutModification, DateTime? dateFinModification, string noAffaire, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => d.Tarif.Statut == StatutTransfereEkip && DeLAgence(d, utilisateur, codeConcession)
                                      && (string.IsNullOrEmpty(noAffaire) || string.Equals(d.Tarif.NoAffaire, noAffaire, StringComparison.OrdinalIgnoreCase))
                                      && DansPeriode(d.DateDernierMouvement, dateDebutModification, dateFinModification),
                              statut, null, null, null, null, null, listCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationAgenceSiren(Credentials credentials, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string orderProperty, bool orderAsc)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => DeLAgence(d, utilisateur, codeConcession), statut, contractant, siren, dateDebutTarification, dateFinTarification, idTarification, listCodeService, null, orderProperty, orderAsc);
        }

        public List<TarifList> FindTarificationEnCoursAgenceByProjet(out long count, Credentials credentials, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize)
        {
            var utilisateur = Appelant(credentials);
            return Paginer(Rechercher(utilisateur, d => EstEnMontage(d) && DeLAgence(d, utilisateur, codeConcession), statut, contractant, siren, dateDebutTarification, dateFinTarification, idTarification, listCodeService, idProjet, orderProperty, orderAsc), page, pageSize, out count);
        }

        public List<TarifList> FindTarificationEnEtudeAgenceByProjet(out long count, Credentials credentials, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize)
        {
            var utilisateur = Appelant(credentials);
            return Paginer(Rechercher(utilisateur, d => EstEnEtude(d) && DeLAgence(d, utilisateur, codeConcession), statut, contractant, siren, dateDebutTarification, dateFinTarification, idTarification, listCodeService, idProjet, orderProperty, orderAsc), page, pageSize, out count);
        }

        public List<TarifList> FindTarificationByTarificationPFP(out long count, Credentials credentials, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize)
        {
            var utilisateur = Appelant(credentials);
            return Paginer(Rechercher(utilisateur, d => DeLAgence(d, utilisateur, codeConcession), statut, contractant, siren, dateDebutTarification, dateFinTarification, idTarification, listCodeService, idProjet, orderProperty, orderAsc), page, pageSize, out count);
        }

        public List<TarifList> FindTarificationEnEtudeTransfertAutomatiquePrevu(out long count, Credentials credentials, List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize)
        {
            var utilisateur = Appelant(credentials);
            return Paginer(Rechercher(utilisateur, d => EstEnEtude(d) && d.Tarif.DatePrevueTransfertEkip.HasValue && DeLAgence(d, utilisateur, null), null, null, null, null, null, null, listCodeService, null, orderProperty, orderAsc), page, pageSize, out count);
        }

        public List<TarifList> FindTarificationParAnterioriteTiersGestionnaire(Credentials credentials, string contractant)
        {
            var utilisateur = Appelant(credentials);
            return Rechercher(utilisateur, d => true, null, contractant, null, null, null, null, null, null, null, true);
        }

        /// <summary>Files by business number (or id) from the list.</summary>
        public List<TarifList> FindTarificationByListIdTarification(Credentials credentials, List<string> numAffaireList)
        {
            var utilisateur = Appelant(credentials);
            var numeros = new HashSet<string>(numAffaireList ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            return Rechercher(utilisateur, d => numeros.Contains(d.Tarif.IdTarification.ToString()) || (d.Tarif.NoAffaire != null && numeros.Contains(d.Tarif.NoAffaire)),
                              null, null, null, null, null, null, null, null, null, true);
        }

        #endregion

        #region Outils

        private readonly Dictionary<int, ReponseCotation> _cotations = new Dictionary<int, ReponseCotation>();

        private DossierServeur DossierExistant(long idTarification)
        {
            var dossier = _entrepot.Dossier(idTarification);
            if (dossier == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Dossier inconnu : " + idTarification);
            }
            return dossier;
        }

        private DossierServeur DossierExistant(TarifIdentifiant identifiant)
        {
            if (identifiant == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Dossier non précisé.");
            }
            var dossier = identifiant.Id > 0 ? _entrepot.Dossier(identifiant.Id) : _entrepot.Dossier(identifiant.NumeroAffaire);
            if (dossier == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Dossier inconnu : " + identifiant);
            }
            return dossier;
        }

        private void ChangerStatut(DossierServeur dossier, string statut, Utilisateur utilisateur)
        {
            var maintenant = DateTime.Now;
            dossier.Tarif.Statut = statut;
            dossier.Tarif.DateStatut = maintenant;
            dossier.DateDernierMouvement = maintenant;
            dossier.Statuts.Add(new StatutHisto
            {
                Id = dossier.Statuts.Count + 1,
                CodeStatut = statut,
                DateCreation = maintenant,
                IdTarification = dossier.Tarif.IdTarification,
                LoginCreation = utilisateur.Login,
                NomCreation = (utilisateur.Prenom + " " + utilisateur.Nom).Trim()
            });
        }

        /// <summary>The caller's dealership (or the one named, among those the caller may act for).</summary>
        private static bool DeLaConcession(DossierServeur d, Utilisateur utilisateur, string codeConcession)
        {
            if (!string.IsNullOrEmpty(codeConcession))
            {
                return string.Equals(d.CodeConcession, codeConcession, StringComparison.OrdinalIgnoreCase);
            }
            var codes = new List<string>();
            if (utilisateur.Concession != null) codes.Add(utilisateur.Concession.CodeConcession);
            if (utilisateur.ListConcessionAutorisePourLeCompeDe != null) codes.AddRange(utilisateur.ListConcessionAutorisePourLeCompeDe.Select(c => c.CodeConcession));
            return codes.Count == 0 ? d.LoginCreation == utilisateur.Login : codes.Any(c => string.Equals(c, d.CodeConcession, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The caller's agencies (all files when the caller has none), optionally one dealership.</summary>
        private static bool DeLAgence(DossierServeur d, Utilisateur utilisateur, string codeConcession)
        {
            if (!string.IsNullOrEmpty(codeConcession) && !string.Equals(d.CodeConcession, codeConcession, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var agences = utilisateur.ListAgence == null ? new List<string>() : utilisateur.ListAgence.Select(a => a.CodeAgence).ToList();
            return agences.Count == 0 || agences.Any(a => string.Equals(a, d.CodeAgence, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Files that came from the web (or not), when the search asks.</summary>
        private static bool IntegreeParWeb(DossierServeur d, bool? affaireIntegreeParWeb)
        {
            return !affaireIntegreeParWeb.HasValue || d.Tarif.EstAffaireProvenanceWeb() == affaireIntegreeParWeb.Value;
        }

        private static bool DuGestionnaire(DossierServeur d, string gestionnaire)
        {
            return string.IsNullOrEmpty(gestionnaire) || string.Equals(d.Gestionnaire, gestionnaire, StringComparison.OrdinalIgnoreCase);
        }

        private static bool DansPeriode(DateTime? date, DateTime? debut, DateTime? fin)
        {
            return (!debut.HasValue || (date.HasValue && date.Value >= debut.Value.Date))
                   && (!fin.HasValue || (date.HasValue && date.Value < fin.Value.Date.AddDays(1)));
        }

        private List<TarifList> Rechercher(Utilisateur utilisateur, Func<DossierServeur, bool> perimetre, string statut, string contractant, string siren,
                                           DateTime? dateDebut, DateTime? dateFin, string idTarification, List<string> codesService, string idProjet,
                                           string orderProperty, bool orderAsc)
        {
            lock (_entrepot.Verrou)
            {
                var lignes = _entrepot.Dossiers.Where(perimetre)
                                      .Where(d => string.IsNullOrEmpty(statut) || d.Tarif.Statut == statut)
                                      .Where(d => DansPeriode(d.Tarif.DateTarification, dateDebut, dateFin))
                                      .Where(d => string.IsNullOrEmpty(idTarification) || d.Tarif.IdTarification.ToString() == idTarification.Trim()
                                                  || string.Equals(d.Tarif.NoAffaire, idTarification.Trim(), StringComparison.OrdinalIgnoreCase))
                                      .Where(d => codesService == null || codesService.Count == 0 || d.CodeService == null || codesService.Contains(d.CodeService))
                                      .Where(d => string.IsNullOrEmpty(siren) || string.Equals(SirenContractant(d.Tarif), siren.Trim(), StringComparison.Ordinal))
                                      .Where(d => string.IsNullOrEmpty(idProjet) || (d.Tarif.Projet != null && d.Tarif.Projet.IdProjet.ToString() == idProjet.Trim()))
                                      .Select(d => Ligne(d, utilisateur))
                                      .Where(l => string.IsNullOrEmpty(contractant) || (l.Contractant ?? string.Empty).IndexOf(contractant.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                                      .ToList();
                var tri = string.IsNullOrEmpty(orderProperty) ? null : typeof(TarifList).GetProperty(orderProperty);
                IEnumerable<TarifList> triees = tri == null
                                                   ? lignes.OrderBy(l => l.IdTarification)
                                                   : lignes.OrderBy(l => tri.GetValue(l, null) as IComparable);
                if (!orderAsc)
                {
                    triees = triees.Reverse();
                }
                return triees.ToList();
            }
        }

        private string LibelleStatut(string codeStatut)
        {
            var statut = _entrepot.Liste<Statut>(nameof(FindAllStatut)).FirstOrDefault(s => s.CodeStatut == codeStatut);
            return statut != null ? statut.LibelleAgence : codeStatut;
        }

        private static string SirenContractant(Tarif tarif)
        {
            var tiers = tarif.Contractant?.Tiers;
            return (tiers as Pribenia.Telefi.Bo.Tiers.TiersEntreprise)?.CodeSIREN ?? (tiers as Pribenia.Telefi.Bo.Tiers.TiersPPNS)?.CodeSIREN;
        }

        private static List<TarifList> Paginer(List<TarifList> lignes, int page, int pageSize, out long count)
        {
            count = lignes.Count;
            if (pageSize <= 0)
            {
                return lignes;
            }
            return lignes.Skip(Math.Max(page, 0) * pageSize).Take(pageSize).ToList();
        }

        private TarifList Ligne(DossierServeur d, Utilisateur utilisateur)
        {
            var ligne = d.Tarif.ToTarifList();
            ligne.DateTarification = d.Tarif.DateTarification;
            ligne.DateModification = d.DateDernierMouvement;
            ligne.CodeLoginCreation = d.Tarif.CodeLoginCreation;
            ligne.CodeLoginModification = d.Tarif.CodeLoginModification;
            ligne.CodeTiersApporteur = d.CodeConcession;
            ligne.RaisonSocialeApporteur = _entrepot.Concessions.FirstOrDefault(c => string.Equals(c.CodeConcession, d.CodeConcession, StringComparison.OrdinalIgnoreCase))?.RaisonSociale1;
            ligne.CodeAgenceProduction = d.CodeAgence;
            ligne.CodeServiceGestion = d.CodeService;
            ligne.Gestionnaire = d.Gestionnaire;
            ligne.DateTransfertEkip = d.Tarif.DateTransfertEkip;
            ligne.CodeProvenance = d.Tarif.CodeProvenance;
            ligne.CodeSocieteGestion = d.Tarif.CodeSocieteGestion;
            ligne.IsAffaireEnCoursDeModif = d.EnCoursDeModif;
            ligne.DatePrevueTransfertAutomatique = d.Tarif.DatePrevueTransfertEkip;
            ligne.ActionsPossibles = ActionsPour(d, utilisateur);
            return ligne;
        }

        /// <summary>
        /// What may be done on the file, from its status; its electronic signature, by a user with the right to invalidate it;
        /// the offer signed electronically while the agency studies it, unless refused; the beneficial owners validated under
        /// study until the file's latest ones are validated.
        /// </summary>
        private static ActionsPossibles ActionsPour(DossierServeur d, Utilisateur utilisateur)
        {
            var enMontage = EstEnMontage(d);
            var enEtude = EstEnEtude(d);
            var chezEkip = d.Tarif.Statut == StatutTransfereEkip;
            var sansSuite = EstSansSuite(d);
            // The order form is for an accepted file: T200 before it has a business number, A200 (agency) with it.
            var commandable = string.IsNullOrEmpty(d.Tarif.NoAffaire) ? d.Tarif.Statut == "T200" : d.Tarif.Statut == StatutAccepte;
            return new ActionsPossibles
            {
                ModifierAffaire = enMontage,
                TransfertToAgence = enMontage,
                PasserSansSuite = enMontage || enEtude,
                DemandePasserSansSuite = enEtude,
                Reactiver = sansSuite,
                DupliquerTarification = true,
                EnvoyerDevis = enMontage,
                AfficherDevis = enMontage,
                EtudierAffaire = enEtude,
                EtudierRisque = enEtude,
                ModifierServiceGestion = enEtude,
                ModifierGestionnaire = enEtude,
                ImprimerAccordFinancement = enEtude && d.Tarif.Statut == StatutAccepte,
                TransfertToEkip = enEtude && d.Tarif.Statut == StatutAccepte,
                ImprimerDocumentContractuel = enEtude || chezEkip,
                ImprimerDocumentContractuelEkip = chezEkip,
                ImprimerLiasseLivraison = chezEkip,
                Commander = commandable,
                GererMandat = enEtude || chezEkip,
                GererNotes = true,
                NotifierEvenement = true,
                AccederAGestionDoc = enEtude || chezEkip,
                ControleContrat = chezEkip,
                DemanderArchivage = chezEkip,
                InvaliderSE = d.SignatureElectronique != null && utilisateur.IsActif_InvaliderSE,
                SignerElectroniquementOffre = enEtude && d.Tarif.Statut != StatutRefuse,
                ValiderBeneficiairesEffectifs = enEtude && !(d.BeneficiairesEffectifs.LastOrDefault()?.EstValide ?? false)
            };
        }

        /// <summary>A copy of a file through its data contract.</summary>
        private static Tarif Copier(Tarif tarif)
        {
            var serialiseur = new System.Runtime.Serialization.DataContractSerializer(typeof(Tarif));
            using (var flux = new System.IO.MemoryStream())
            {
                serialiseur.WriteObject(flux, tarif);
                flux.Position = 0;
                return (Tarif)serialiseur.ReadObject(flux);
            }
        }

        #endregion
    }
}
