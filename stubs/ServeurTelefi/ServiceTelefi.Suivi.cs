// Stand-in for the Telefi business server: what is recorded on a file (decisions, enquêtes, notes, events, statuses,
// mandates, bank details, beneficial owners, documents and e-signature steps), stored per file and read back.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Decision;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Messagerie;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

    public partial class ServiceTelefi
    {
        #region Décisions et enquêtes

        /// <summary>Records the decision on the file (IdAffaire = id of the file); an acceptance, refusal or give-up moves its status.</summary>
        public void AjouterDecision(Credentials credentials, BoDecision Data)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierParIdAffaire(Data?.IdAffaire);
            lock (_entrepot.Verrou)
            {
                Data.DatDecision = Data.DatDecision == default(DateTime) ? DateTime.Now : Data.DatDecision;
                Data.Decideur = Data.Decideur ?? utilisateur.Login;
                dossier.Decisions.Add(Data);
                switch (Data.CodDecision)
                {
                    case "T3A":
                    case "T3PA":
                    case "T3C":
                        ChangerStatut(dossier, StatutAccepte, utilisateur);
                        break;
                    case "T3R":
                        ChangerStatut(dossier, StatutRefuse, utilisateur);
                        break;
                    case "T3S":
                        ChangerStatut(dossier, StatutSansSuite, utilisateur);
                        break;
                    default:
                        dossier.DateDernierMouvement = DateTime.Now;
                        break;
                }
            }
        }

        public List<BoDecision> GetListDecision(Credentials credentials, string IdAffaire)
        {
            Appelant(credentials);
            var dossier = DossierParIdAffaire(IdAffaire);
            lock (_entrepot.Verrou)
            {
                return dossier.Decisions.OrderByDescending(d => d.DatDecision).ToList();
            }
        }

        public void AjouterEnquete(Credentials credentials, Enquete Data)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierParIdAffaire(Data?.IdAffaire);
            lock (_entrepot.Verrou)
            {
                Data.DateEnquete = Data.DateEnquete == default(DateTime) ? DateTime.Now : Data.DateEnquete;
                Data.Enqueteur = Data.Enqueteur ?? utilisateur.Login;
                Data.EnqueteAffaire = dossier.Enquetes.Count + 1;
                dossier.Enquetes.Add(Data);
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        public List<Enquete> GetListEnquete(Credentials credentials, string IdAffaire)
        {
            Appelant(credentials);
            var dossier = DossierParIdAffaire(IdAffaire);
            lock (_entrepot.Verrou)
            {
                return dossier.Enquetes.OrderByDescending(e => e.DateEnquete).ToList();
            }
        }

        /// <summary>
        /// The decision summary of a file: the file, its buy-back quotation, and the other files of the same
        /// dealership priced the same day (the file whose business number is given as compensated included).
        /// </summary>
        public SyntheseDecision AfficherSyntheseAvecNumeroAffaireEkipCompensee(Credentials credentials, long idTarification, string numeroAffaireEkipCompensee)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                ReponseCotation cotation = null;
                var idCotation = dossier.Tarif.EngagementDeReprise?.IdCotation;
                if (idCotation.HasValue)
                {
                    _cotations.TryGetValue(idCotation.Value, out cotation);
                }
                var jour = (dossier.Tarif.DateTarification ?? dossier.DateCreation).Date;
                var duJour = _entrepot.Dossiers
                                      .Where(d => d != dossier && string.Equals(d.CodeConcession, dossier.CodeConcession, StringComparison.OrdinalIgnoreCase)
                                                  && ((d.Tarif.DateTarification ?? d.DateCreation).Date == jour
                                                      || (!string.IsNullOrEmpty(numeroAffaireEkipCompensee) && d.Tarif.NoAffaire == numeroAffaireEkipCompensee)))
                                      .Select(d => new TarifListTiers
                                      {
                                          IdTarification = d.Tarif.IdTarification,
                                          DateTarification = d.Tarif.DateTarification,
                                          DateTransfertEkip = d.Tarif.DateTransfertEkip,
                                          DateTransfertAgence = d.Tarif.DateTransfertAgence,
                                          DateStatut = d.Tarif.DateStatut,
                                          CodeStatut = d.Tarif.Statut,
                                          NoAffaire = d.Tarif.NoAffaire,
                                          CodeAgenceProduction = d.CodeAgence,
                                          CodeServiceGestion = d.CodeService,
                                          DateModification = d.DateDernierMouvement
                                      })
                                      .ToList();
                return new SyntheseDecision
                {
                    Tarif = dossier.Tarif,
                    Reponsecotation = cotation,
                    TarifDeLaJournee = duJour,
                    ProduitFinancier = dossier.Tarif.ProduitFinancement?.TypeFinancement?.ProduitFinancier,
                    PrecoComplete = Preconisation(dossier),
                    Contractant = dossier.AnterioriteContractant,
                    CoContractant = dossier.AnterioriteCoContractant,
                    Caution = dossier.AnterioriteCaution
                };
            }
        }

        /// <summary>The recommendation whose scoring id (IdentifiantSpot) is given.</summary>
        public LecturePrecoComplete LecturePrecoComplete(Credentials credentials, string IdSpot)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                var dossier = _entrepot.Dossiers.FirstOrDefault(d => Preconisation(d).IdentifiantSpot == IdSpot);
                if (dossier == null)
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Préconisation inconnue : " + IdSpot);
                }
                return dossier.Preconisation;
            }
        }

        /// <summary>
        /// The file's recommendation; a file without one (saved during the run) is scored once: the debt ratio of
        /// each party (monthly instalment and charges over monthly income) picks the first level of the scoring grid
        /// of the data file (list LecturePrecoComplete, ComplementPreconisation.TauxEndettementMenage = highest
        /// ratio of the level) that the contractor's ratio does not exceed; with no income known, the last (strictest)
        /// level (call under Verrou).
        /// </summary>
        private LecturePrecoComplete Preconisation(DossierServeur dossier)
        {
            if (dossier.Preconisation != null)
            {
                return dossier.Preconisation;
            }
            var tarif = dossier.Tarif;
            var mensualite = tarif.EcheancierApparent?.Paliers?.FirstOrDefault()?.ValeurMensuelAvecPrestation ?? 0;
            Func<TiersTarification, TiersCote> cote = t =>
            {
                var tiers = t?.Tiers as TiersParticulier;
                if (tiers == null)
                {
                    return null;
                }
                var revenus = (tiers.ListRevenus ?? new List<Revenus>()).Sum(r => r.MontantRevenuMensuel ?? r.MontantRevenuAnnuel / 12);
                var charges = (tiers.ListCharges ?? new List<Charges>()).Sum(c => c.MontantChargeMensuel);
                return new TiersCote
                {
                    CodeTiersAnteriorite = tiers.CodeTiers,
                    TauxEndettement = revenus > 0 ? Math.Round(100 * (mensualite + charges) / revenus).ToString(System.Globalization.CultureInfo.InvariantCulture) : null
                };
            };
            var contractant = cote(tarif.Contractant);
            double taux;
            var grille = _entrepot.Liste<LecturePrecoComplete>(nameof(LecturePrecoComplete));
            var niveau = double.TryParse(contractant?.TauxEndettement, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out taux)
                             ? grille.FirstOrDefault(g => taux <= (g.ComplementPreconisation?.TauxEndettementMenage ?? double.MaxValue)) ?? grille.LastOrDefault()
                             : grille.LastOrDefault();
            var complement = niveau?.ComplementPreconisation ?? new ComplementPreco();
            complement.DateResultat = DateTime.Now;
            complement.TauxEndettementMenage = contractant?.TauxEndettement == null ? (double?)null : taux;
            dossier.Preconisation = new LecturePrecoComplete
            {
                IdentifiantSpot = "SPOT" + tarif.IdTarification,
                Origine = niveau?.Origine,
                DatePreconisation = DateTime.Now,
                LibelleAgen = niveau?.LibelleAgen,
                LibelleAppo = niveau?.LibelleAppo,
                TiersContractant = contractant ?? new TiersCote(),
                TiersCoContractant = cote(tarif.CoContractant),
                TiersCaution1 = cote(tarif.Caution),
                ComplementPreconisation = complement
            };
            return dossier.Preconisation;
        }

        /// <summary>Stores the agency comment on the file (Tarif.CommentaireDecision); a comment longer than the data file allows is refused.</summary>
        public void ModifierCommentaireAgence(Credentials credentials, long idTarification, string commentaire)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            if ((commentaire ?? string.Empty).Length > _entrepot.LongueurMaxCommentaireAgence)
            {
                throw ErreurMetier(CodeCommentaireTropLong);
            }
            lock (_entrepot.Verrou)
            {
                dossier.CommentaireAgence = commentaire;
                dossier.Tarif.CommentaireDecision = commentaire;
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        public void ModifierRenouvelantPremium(Credentials credentials, long idTarification, bool isCoEmprunteur, bool isRenouvelantPremium)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                dossier.EtapesSignature.Add(new KeyValuePair<string, DateTime>(
                    string.Format("RenouvelantPremium {0}={1}", isCoEmprunteur ? "CoEmprunteur" : "Emprunteur", isRenouvelantPremium), DateTime.Now));
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        /// <summary>Starts the risk study of the file: recorded, and its alert set (the decision screen then stops reminding it).</summary>
        public void InitFichierExcelRisque(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            Etape(dossier, "FichierExcelRisque");
            lock (_entrepot.Verrou)
            {
                Alerte(dossier, "FLG_RIS_ETU_ERREUR", true);
            }
        }

        #endregion

        #region Statuts, évènements, notes

        public List<StatutHisto> FindAllStatutHistoByIdTarif(Credentials credentials, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                return dossier.Statuts.ToList();
            }
        }

        public EvenementHisto AjouterEvenementHisto(Credentials credentials, long tarif, string codeEvenement, DateTime dateEvenement, string aEteEnvoyeParMail)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(tarif);
            lock (_entrepot.Verrou)
            {
                var evenement = new EvenementHisto
                {
                    Id = _entrepot.NouvelIdTechnique().ToString(),
                    IdTarification = tarif,
                    CodeEvenement = codeEvenement,
                    Date = dateEvenement,
                    AEteEnvoyeParMail = aEteEnvoyeParMail,
                    LoginCreation = utilisateur.Login,
                    NomCreation = (utilisateur.Prenom + " " + utilisateur.Nom).Trim()
                };
                dossier.Evenements.Add(evenement);
                dossier.DateDernierMouvement = DateTime.Now;
                return evenement;
            }
        }

        public List<EvenementHisto> AjouterEvenementHistoListe(Credentials credentials, List<long> tarif, string codeEvenement, DateTime dateEvenement, string aEteEnvoyeParMail)
        {
            return (tarif ?? new List<long>()).Select(id => AjouterEvenementHisto(credentials, id, codeEvenement, dateEvenement, aEteEnvoyeParMail)).ToList();
        }

        public List<EvenementHisto> FindAllEvenementHisto(Credentials credentials, long tarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarif);
            lock (_entrepot.Verrou)
            {
                return dossier.Evenements.OrderByDescending(e => e.Date).ToList();
            }
        }

        public void DeleteEvenementHisto(Credentials credentials, string idEvenementHisto)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                var dossier = _entrepot.Dossiers.FirstOrDefault(d => d.Evenements.Any(e => e.Id == idEvenementHisto));
                if (dossier == null)
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Évènement inconnu : " + idEvenementHisto);
                }
                dossier.Evenements.RemoveAll(e => e.Id == idEvenementHisto);
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        /// <summary>Adds the note to the file it names (Tarification) and returns it with its id.</summary>
        public Note SaveNote(Credentials credentials, Note note)
        {
            var utilisateur = Appelant(credentials);
            if (note?.Tarification == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "La note ne désigne aucun dossier.");
            }
            var dossier = DossierExistant(note.Tarification.IdTarification);
            lock (_entrepot.Verrou)
            {
                note.IdNote = (int)_entrepot.NouvelIdTechnique();
                note.DateCreation = DateTime.Now;
                note.LoginCreation = utilisateur.Login;
                note.NomCreation = (utilisateur.Prenom + " " + utilisateur.Nom).Trim();
                note.Tarification = new Tarif { IdTarification = dossier.Tarif.IdTarification };
                dossier.Notes.Add(note);
                dossier.DateDernierMouvement = DateTime.Now;
                return note;
            }
        }

        /// <summary>Notes of every file of the project (a file without project is its own project).</summary>
        public List<Note> FindNotesProjetByIdTarif(Credentials credentials, long idProjet)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                return _entrepot.Dossiers.Where(d => (d.Tarif.Projet != null ? d.Tarif.Projet.IdProjet : d.Tarif.IdTarification) == idProjet)
                                .SelectMany(d => d.Notes).OrderByDescending(n => n.DateCreation).ToList();
            }
        }

        #endregion

        #region Mandats et coordonnées bancaires

        /// <summary>Signs the file's latest mandate still unsigned (the one its bank details opened), else a new one.</summary>
        public void SignerMandat(Credentials credentials, long idTarif, DateTime dateSignature)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                var mandat = dossier.Mandats.LastOrDefault(m => !m.DateSignature.HasValue) ?? NouveauMandat(dossier, utilisateur);
                mandat.DateSignature = dateSignature;
                mandat.CodeLoginSignature = utilisateur.Login;
                mandat.ListMandatsHisto.Add(new MandatHisto { CodeStatut = "MEXP", DateCreation = DateTime.Now });
                dossier.Tarif.ListMandats = dossier.Mandats.ToList();
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        /// <summary>A new mandate (RUM) on the file, under study until signed (status codes of FindAllStatutMandat; call under Verrou).</summary>
        private Mandat NouveauMandat(DossierServeur dossier, Utilisateur utilisateur)
        {
            var mandat = new Mandat
            {
                IdMandat = _entrepot.NouvelIdTechnique(),
                NoRum = "RUM" + dossier.Tarif.IdTarification.ToString("D8") + (dossier.Mandats.Count + 1).ToString("D2"),
                DateCreation = DateTime.Now,
                CodeLoginCreation = utilisateur.Login,
                ListMandatsHisto = new List<MandatHisto> { new MandatHisto { CodeStatut = "METU", DateCreation = DateTime.Now } }
            };
            dossier.Mandats.Add(mandat);
            dossier.Tarif.ListMandats = dossier.Mandats.ToList();
            return mandat;
        }

        public void AnnulerDernierMandat(Credentials credentials, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                if (dossier.Mandats.Count == 0)
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Aucun mandat à annuler sur le dossier " + idTarif);
                }
                dossier.Mandats.RemoveAt(dossier.Mandats.Count - 1);
                dossier.Tarif.ListMandats = dossier.Mandats.ToList();
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        /// <summary>Stores the payer's bank details; new details open a new mandate to sign.</summary>
        public bool SaveInformationsBancaires(Credentials credentials, long idTarif, string codeBIC, string IBAN)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            if (!IbanValide(IBAN))
            {
                return false;
            }
            lock (_entrepot.Verrou)
            {
                if (dossier.Iban != IBAN || dossier.CodeBic != codeBIC)
                {
                    NouveauMandat(dossier, utilisateur);
                }
                dossier.Iban = IBAN;
                dossier.CodeBic = codeBIC;
                dossier.DateDernierMouvement = DateTime.Now;
                return true;
            }
        }

        /// <summary>
        /// IBAN check (ISO 13616, modulo 97) of each pair; the BIC must be one of the bank referential when given, and
        /// the one of the IBAN's bank when that bank is known. Each valid pair comes back with the bank and branch codes
        /// its IBAN holds (French IBAN: characters 5 to 9 and 10 to 14).
        /// </summary>
        public RetourControleDonneesBancaires DemandeControleDonneesBancaires(Credentials credentials, List<KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant)
        {
            Appelant(credentials);
            var bics = _entrepot.Liste<BIC>(nameof(FindAllBanquesCourantes)).Select(b => b.CodeBIC).ToList();
            var erreurs = new List<string>();
            var items = new List<RetourItemControleDonneesBancaires>();
            foreach (var couple in listeCouplesIbanBic ?? new List<KeyValuePair<string, string>>())
            {
                if (!IbanValide(couple.Key))
                {
                    erreurs.Add("IBAN invalide : " + couple.Key);
                    continue;
                }
                var compact = couple.Key.Replace(" ", string.Empty).ToUpperInvariant();
                var bicDeLaBanque = FindBicFromCodeBanque(compact.Substring(4, 5));
                var bic = (couple.Value ?? string.Empty).Trim().ToUpperInvariant();
                if (bic.Length > 0 && ((bics.Count > 0 && !bics.Contains(bic)) || (bicDeLaBanque != null && bicDeLaBanque.CodeBIC != bic)))
                {
                    erreurs.Add("BIC inconnu ou ne correspondant pas à l'IBAN : " + couple.Value);
                    continue;
                }
                items.Add(new RetourItemControleDonneesBancaires { CodeBanque = compact.Substring(4, 5), CodeGuichet = compact.Substring(9, 5) });
            }
            return new RetourControleDonneesBancaires { EstValide = erreurs.Count == 0, MessageErreurs = erreurs, Items = items };
        }

        /// <summary>The BIC of the bank whose code the IBAN holds (French IBAN: characters 5 to 9), from the bank referential.</summary>
        public List<string> ObtenirBicDepuisIban(Credentials credentials, string iban, string codeAppelant)
        {
            Appelant(credentials);
            if (!IbanValide(iban))
            {
                return new List<string>();
            }
            var compact = iban.Replace(" ", string.Empty).ToUpperInvariant();
            var codeBanque = compact.Length >= 9 ? compact.Substring(4, 5) : null;
            var bic = FindBicFromCodeBanque(codeBanque);
            return bic == null ? new List<string>() : new List<string> { bic.CodeBIC };
        }

        internal static bool IbanValide(string iban)
        {
            if (string.IsNullOrWhiteSpace(iban))
            {
                return false;
            }
            var compact = iban.Replace(" ", string.Empty).ToUpperInvariant();
            if (compact.Length < 15 || compact.Length > 34 || !compact.All(char.IsLetterOrDigit))
            {
                return false;
            }
            var reordonne = compact.Substring(4) + compact.Substring(0, 4);
            var reste = 0;
            foreach (var c in reordonne)
            {
                var valeur = char.IsDigit(c) ? (c - '0').ToString() : (c - 'A' + 10).ToString();
                foreach (var chiffre in valeur)
                {
                    reste = (reste * 10 + (chiffre - '0')) % 97;
                }
            }
            return reste == 1;
        }

        #endregion

        #region Bénéficiaires effectifs

        public void ValiderBeneficiaireEffectifByTarif(Credentials credentials, BeneficiaireEffectif beneficiaireEffectif, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                // Validated owners belong to the file's company: the one of the owners proposed, else its contractor.
                beneficiaireEffectif.EstValide = true;
                beneficiaireEffectif.TiersEntreprise = beneficiaireEffectif.TiersEntreprise
                                                       ?? dossier.BeneficiairesEffectifs.Select(b => b.TiersEntreprise).LastOrDefault(t => t != null)
                                                       ?? dossier.Tarif.Contractant?.Tiers as TiersEntreprise ?? new TiersEntreprise();
                dossier.BeneficiairesEffectifs.Add(beneficiaireEffectif);
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        public void ValiderBeneficiaireEffectif(Credentials credentials, BeneficiaireEffectif beneficiaireEffectif, int codeTiersEntreprise)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                var dossiers = _entrepot.Dossiers.Where(d => d.Tarif.Contractant?.Tiers != null && d.Tarif.Contractant.Tiers.CodeTiers == codeTiersEntreprise).ToList();
                if (dossiers.Count == 0)
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Aucun dossier pour l'entreprise " + codeTiersEntreprise);
                }
                beneficiaireEffectif.EstValide = true;
                beneficiaireEffectif.TiersEntreprise = beneficiaireEffectif.TiersEntreprise ?? dossiers[0].Tarif.Contractant.Tiers as TiersEntreprise;
                foreach (var dossier in dossiers)
                {
                    dossier.BeneficiairesEffectifs.Add(beneficiaireEffectif);
                }
            }
        }

        /// <summary>
        /// The file's latest beneficial owners: already validated (StatutOk null: nothing to consolidate), proposed
        /// and still to validate (StatutOk true), or none known (StatutOk false).
        /// </summary>
        public BeneficiaireEffectifRetourConsolidation ConsoliderBeneficiaireEffectifDecision(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                var dernier = dossier.BeneficiairesEffectifs.LastOrDefault();
                return new BeneficiaireEffectifRetourConsolidation { StatutOk = dernier == null ? false : dernier.EstValide ? (bool?)null : true, BeneficiaireEffectif = dernier };
            }
        }

        #endregion

        #region Dématérialisation et signature électronique (étapes enregistrées sur le dossier)

        public void AssureAccessAffairePourOffreElectronique(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            Etape(DossierExistant(tarifIdentifiant), "AccesOffreElectronique");
        }

        public TarifIdentifiant AssureAccessAffairePourTherefore(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            Etape(dossier, "AccesTherefore");
            return dossier.Tarif.GetTarifIdentifiant(utilisateur);
        }

        public void AssureAccessAffairePourVivaContact(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            Etape(DossierExistant(tarifIdentifiant), "AccesVivaContact");
        }

        public void CreerRenouvelerAccesClient(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            Etape(DossierExistant(tarifIdentifiant), "AccesClient");
        }

        public void SEDebloquerPieceIdentite(Credentials credentials, long idTarification, bool debloquer)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                dossier.PieceIdentiteDebloquee = debloquer;
            }
            Etape(dossier, debloquer ? "PieceIdentiteDebloquee" : "PieceIdentiteBloquee");
        }

        public void EnvoyerMailRelanceClient(Credentials login, TarifIdentifiant tarifIdentifiant, string commentaire)
        {
            Appelant(login);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "RELANCE_CLIENT", "Relance client", commentaire, null);
            }
        }

        public void EnvoyerDevis(Credentials credentials, List<long> listIdTarification)
        {
            Appelant(credentials);
            foreach (var id in listIdTarification ?? new List<long>())
            {
                var dossier = DossierExistant(id);
                lock (_entrepot.Verrou)
                {
                    EnvoyerMail(dossier, "DEVIS", "Devis", null, null);
                }
            }
        }

        public void EnvoyerNotificationEvenement(Credentials credentials, List<string> listAdresse, string sujetMail, string corpsMail, EvenementHisto eh)
        {
            Appelant(credentials);
            var dossier = DossierExistant(eh?.IdTarification ?? 0);
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "NOTIFICATION_EVENEMENT", sujetMail, corpsMail, listAdresse);
            }
        }

        public ErreurEmailNotification EnvoiEmailNotificationApporteur(Credentials credentials, EmailNotificationApporteur mailNotificationApporteur)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(mailNotificationApporteur?.IdTarification ?? 0);
            if (string.IsNullOrWhiteSpace(mailNotificationApporteur.Destinataires))
            {
                return new ErreurEmailNotification { MessageErreur = "Aucun destinataire pour la notification." };
            }
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "NOTIFICATION_APPORTEUR", mailNotificationApporteur.Objet, mailNotificationApporteur.Body, (mailNotificationApporteur.Destinataires ?? string.Empty).Split(';'));
                dossier.Notifications.Add(mailNotificationApporteur);
                mailNotificationApporteur.Id = _entrepot.NouvelIdTechnique();
                mailNotificationApporteur.DateCreation = DateTime.Now;
                mailNotificationApporteur.Utilisateur = utilisateur.Login;
            }
            // No error: the notification was recorded (the client reads null as success).
            return null;
        }

        public void SavePiecesAttendues(Credentials credentials, TarifIdentifiant tarifIdentifiant, List<GestionDocPieceAttendue> piecesAttendues)
        {
            foreach (var piece in piecesAttendues ?? new List<GestionDocPieceAttendue>())
            {
                SavePieceAttendue(credentials, tarifIdentifiant, piece);
            }
        }

        /// <summary>Stores the expected document on the file (a new one gets its id; its previous status is kept).</summary>
        public GestionDocPieceAttendue SavePieceAttendue(Credentials credentials, TarifIdentifiant tarifIdentifiant, GestionDocPieceAttendue pieceAttendue)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                var existante = pieceAttendue.Id.HasValue ? dossier.PiecesAttendues.FirstOrDefault(p => p.Id == pieceAttendue.Id) : null;
                if (existante != null)
                {
                    pieceAttendue.StatutPrecedent = existante.Statut;
                    dossier.PiecesAttendues.Remove(existante);
                }
                else
                {
                    pieceAttendue.Id = (int)_entrepot.NouvelIdTechnique();
                }
                dossier.PiecesAttendues.Add(pieceAttendue);
                dossier.DateDernierMouvement = DateTime.Now;
                return pieceAttendue;
            }
        }

        /// <summary>The document categories of the referential, each with the expected documents stored on the file.</summary>
        public List<GestionDocCategorie> GetGestionDocCategories(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            var categories = _entrepot.Liste<GestionDocCategorie>(nameof(GetGestionDocCategories));
            lock (_entrepot.Verrou)
            {
                foreach (var categorie in categories)
                {
                    categorie.PiecesAttendues = dossier.PiecesAttendues.Where(p => p.CategorieACQCode == categorie.Code).ToList();
                }
            }
            return categories;
        }

        public DossierDematTelefi GetDossierDematTelefi(Credentials credentials, TarifIdentifiant tarifIdentifiant, bool inclusGestionDocCategories, bool inclusFilDiscussion, bool inclusNotificationApporteur, bool inclusNotificationClient, bool inclusArchivageMotifsRejet)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            var resultat = new DossierDematTelefi
            {
                ActionsPossibles = ActionsPour(dossier, utilisateur),
                TarifBOWrapper = new TarifBOWrapper(dossier.Tarif, utilisateur)
            };
            if (inclusGestionDocCategories)
            {
                resultat.GestionDocCategories = GetGestionDocCategories(credentials, tarifIdentifiant);
            }
            lock (_entrepot.Verrou)
            {
                if (inclusFilDiscussion)
                {
                    resultat.FilDeDiscussion = dossier.Notes.ToList();
                }
                if (inclusNotificationApporteur)
                {
                    resultat.EmailsNotificationApporteur = dossier.Notifications.ToList();
                }
                if (inclusNotificationClient)
                {
                    resultat.NotificationClientEmails = dossier.EnvoisMail.Where(e => e.EmailTypeCode == "RELANCE_CLIENT")
                                                               .Select(e => new EmailLight { Id = e.Id, IdTarif = e.IdTarif, Objet = e.Objet, EmailTypeCode = e.EmailTypeCode, GenerationDate = e.GenerationDate, EnvoiDate = e.EnvoiDate, Adresses = e.Adresses })
                                                               .ToList();
                }
                if (inclusArchivageMotifsRejet)
                {
                    resultat.ArchivageMotifsRejet = dossier.MotifsRejetArchivage.ToList();
                }
            }
            return resultat;
        }

        /// <summary>Expected documents still missing on the file (status other than received/validated), and the check's status.</summary>
        public ResultatControleContrat ControlerPiecesContractuelles(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                Etape(dossier, "ControlePiecesContractuelles");
                return ControleContrat(dossier);
            }
        }

        /// <summary>A complete file is archived; one whose pieces are only awaited waits for the agent's validation; one with a wrong piece is refused.</summary>
        public ResultatControleContrat DemanderArchivage(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                var controle = ControleContrat(dossier);
                if (controle.Statut != ResultatControleContrat.StatutControle.KO)
                {
                    Etape(dossier, "ArchivageDemande");
                }
                if (controle.Statut == ResultatControleContrat.StatutControle.OK)
                {
                    controle.FicheTracabilite = FicheTracabilite(dossier, "Archivage automatique");
                }
                return controle;
            }
        }

        public ResultatValidationArchivage ValiderDemandeArchivage(Credentials credentials, TarifIdentifiant tarifIdentifiant, bool isValid)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                if (!dossier.EtapesSignature.Any(e => e.Key == "ArchivageDemande"))
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Aucune demande d'archivage sur le dossier " + dossier.Tarif.IdTarification);
                }
                Etape(dossier, isValid ? "ArchivageValide" : "ArchivageRejete");
                if (!isValid)
                {
                    dossier.MotifsRejetArchivage.Add("Archivage rejeté par " + (credentials.Login ?? string.Empty));
                }
                return new ResultatValidationArchivage { FicheTracabilite = FicheTracabilite(dossier, isValid ? "Archivage validé" : "Archivage rejeté") };
            }
        }

        /// <summary>Switches the paperless flag of the file.</summary>
        public TarifBOWrapper InversionManuelleFlagAffaireDematerialisee(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            lock (_entrepot.Verrou)
            {
                dossier.Tarif.IsAffaireDematerialisee = !dossier.Tarif.IsAffaireDematerialisee;
                Etape(dossier, dossier.Tarif.IsAffaireDematerialisee ? "Dematerialisee" : "NonDematerialisee");
                return new TarifBOWrapper(dossier.Tarif, utilisateur);
            }
        }

        /// <summary>The mail the server would send, kept on the file (ObtenirEmail reads it back).</summary>
        private void EnvoyerMail(DossierServeur dossier, string type, string objet, string corps, IEnumerable<string> destinataires)
        {
            dossier.EnvoisMail.Add(new Email
            {
                Id = _entrepot.NouvelIdTechnique().ToString(),
                IdTarif = dossier.Tarif.IdTarification,
                EmailTypeCode = type,
                Objet = objet,
                Corps = corps,
                GenerationDate = DateTime.Now,
                EnvoiDate = DateTime.Now,
                Adresses = (destinataires ?? Enumerable.Empty<string>()).Where(a => !string.IsNullOrWhiteSpace(a))
                                                                      .Select(a => new EmailAdresse { Adresse = a.Trim() }).ToList()
            });
            dossier.DateDernierMouvement = DateTime.Now;
        }

        public Email ObtenirEmail(Credentials credentials, string emailId)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                var email = _entrepot.Dossiers.SelectMany(d => d.EnvoisMail).FirstOrDefault(e => e.Id == emailId);
                if (email == null)
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Courriel inconnu : " + emailId);
                }
                return email;
            }
        }

        /// <summary>The DAU document site for the DAU account (parameter DAU_VIVACONTACT), returning to the given address.</summary>
        public string ObtenirUrlVivaContact(Credentials credentials, string returnUrl)
        {
            var utilisateur = Appelant(credentials);
            var parametre = _entrepot.Liste<Pribenia.Telefi.Bo.Application.Parametre>(nameof(FindAllParametre)).FirstOrDefault(p => p.CodeParametre == "DAU_VIVACONTACT");
            if (parametre == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Paramètre DAU_VIVACONTACT absent.");
            }
            return string.Format("{0}?login={1}&returnUrl={2}", parametre.ValeurTXT, Uri.EscapeDataString(utilisateur.LoginDau ?? utilisateur.Login), Uri.EscapeDataString(returnUrl ?? string.Empty));
        }

        /// <summary>A health questionnaire is required for each party who takes the insurance (ADP) and is at least the age set in the data file.</summary>
        public ResultatNecessiteQuestionnaireSante NecessiteQuestionnaireSante(Credentials credentials, DemandeNecessiteQuestionnaireSante demande)
        {
            Appelant(credentials);
            var dossierQs = demande?.Dossier;
            if (dossierQs == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Demande de questionnaire de santé vide.");
            }
            foreach (var tiers in dossierQs.Tiers ?? new List<TiersQuestionnaireSante>())
            {
                var age = tiers.DateReferenceCalcul.Year - tiers.DateNaissance.Year;
                if (tiers.DateNaissance.Date > tiers.DateReferenceCalcul.AddYears(-age).Date)
                {
                    age--;
                }
                tiers.EstQsRequis = tiers.EstADPSelectionne && age >= _entrepot.AgeQuestionnaireSante;
            }
            return new ResultatNecessiteQuestionnaireSante { Dossier = dossierQs };
        }

        /// <summary>
        /// The contract check as the client reads it: each piece not received is missing (still awaited) or incorrect
        /// (judged illegible, incomplete or not conforming); OK when none, KO when one is incorrect, else VALIDATION.
        /// </summary>
        private static ResultatControleContrat ControleContrat(DossierServeur dossier)
        {
            var manquantes = dossier.PiecesAttendues.Where(p => p.Statut == null || (p.Statut != Constantes.STATUT_PIECE_CONFORME && p.Statut != Constantes.STATUT_PIECE_ABANDONNE)).ToList();
            var etats = manquantes.Select(p => new EtatPieceContractuelle
            {
                TypeProvenance = Provenance.Apporteur,
                LibelleDocument = p.Libelle ?? p.Code?.ToString(),
                Etat = p.Statut == null || p.Statut == Constantes.STATUT_PIECE_EN_ATTENTE ? StatutPiece.Manquant : StatutPiece.Incorrect
            }).ToList();
            return new ResultatControleContrat
            {
                DocumentsManquants = etats.Select(e => e.LibelleDocument).ToList(),
                EtatPiecesContractuelles = etats,
                Statut = etats.Count == 0 ? ResultatControleContrat.StatutControle.OK
                         : etats.Any(e => e.Etat == StatutPiece.Incorrect) ? ResultatControleContrat.StatutControle.KO : ResultatControleContrat.StatutControle.VALIDATION
            };
        }

        /// <summary>The traceability sheet of the archiving (its status left at Success, the sheet given).</summary>
        private static byte[] FicheTracabilite(DossierServeur dossier, string resultat)
        {
            using (var fiche = (System.IO.MemoryStream)Document("Fiche de traçabilité", dossier, resultat))
            {
                return fiche.ToArray();
            }
        }

        private void Etape(DossierServeur dossier, string etape)
        {
            lock (_entrepot.Verrou)
            {
                dossier.EtapesSignature.Add(new KeyValuePair<string, DateTime>(etape, DateTime.Now));
                dossier.DateDernierMouvement = DateTime.Now;
            }
        }

        /// <summary>A file from the IdAffaire the decision screens send (the id of the file, or its business number).</summary>
        private DossierServeur DossierParIdAffaire(string idAffaire)
        {
            long id;
            var dossier = long.TryParse(idAffaire, out id) ? _entrepot.Dossier(id) : _entrepot.Dossier(idAffaire);
            if (dossier == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Dossier inconnu : " + idAffaire);
            }
            return dossier;
        }

        #endregion
    }
}
