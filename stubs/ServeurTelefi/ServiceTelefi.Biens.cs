// Stand-in for the Telefi business server: look-ups the client makes on demand (vehicles, banks, towns, network),
// answered from the lists of the data file.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Application;
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Localisation;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;

    public partial class ServiceTelefi
    {
        #region Véhicules (listes "Gammes", "Modeles", "ModelesSIV", "Biens")

        public List<Gamme> FindGammesByCritereRecherche(CritereRechercheMgm critereRecherche)
        {
            return _entrepot.Liste<Gamme>("Gammes")
                            .Where(g => string.IsNullOrEmpty(critereRecherche?.CodeMarque) || (g.Marque != null && g.Marque.Code == critereRecherche.CodeMarque))
                            .ToList();
        }

        public List<Modele> FindModelesByCritereRechercheWithModeleNonTrouve(CritereRechercheMgm critereRecherche)
        {
            return _entrepot.Liste<Modele>("Modeles")
                            .Where(m => string.IsNullOrEmpty(critereRecherche?.CodeMarque) || (m.Marque != null && m.Marque.Code == critereRecherche.CodeMarque))
                            .Where(m => string.IsNullOrEmpty(critereRecherche?.CodeGamme) || (m.Gamme != null && m.Gamme.CodePRIBENIA == critereRecherche.CodeGamme))
                            .Where(m => string.IsNullOrEmpty(critereRecherche?.CodeNature) || (m.Nature != null && m.Nature.Code == critereRecherche.CodeNature))
                            .Where(m => string.IsNullOrEmpty(critereRecherche?.LibelleModele) || (m.Libelle ?? string.Empty).IndexOf(critereRecherche.LibelleModele, StringComparison.OrdinalIgnoreCase) >= 0)
                            .ToList();
        }

        public Modele GetModeleEnrichi(int codeModele)
        {
            var modele = _entrepot.Liste<Modele>("Modeles").FirstOrDefault(m => m.Code == codeModele);
            if (modele == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Modèle inconnu : " + codeModele);
            }
            return modele;
        }

        public Modele FindModeleByCritereRecherche(InformationModeleBienCritere critereRecherche)
        {
            int code;
            var modeles = _entrepot.Liste<Modele>("Modeles");
            var modele = int.TryParse(critereRecherche?.CodeModele, out code)
                             ? modeles.FirstOrDefault(m => m.Code == code)
                             : modeles.FirstOrDefault(m => m.CodeCysatix == critereRecherche?.CodeModele);
            if (modele == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Modèle inconnu : " + critereRecherche?.CodeModele);
            }
            if (critereRecherche != null && !critereRecherche.ChargerOptionEtEquipement)
            {
                modele.ListOption = new List<Option>();
                modele.ListEquipement = new List<Equipement>();
            }
            return modele;
        }

        /// <summary>The options and equipment of the model the criteria name.</summary>
        public InformationModeleBienResultat GetInformationModele(Credentials credentials, InformationModeleBienCritere critereRecherche)
        {
            Appelant(credentials);
            var modele = FindModeleByCritereRecherche(critereRecherche);
            return new InformationModeleBienResultat
            {
                Options = (modele.ListOption ?? new List<Option>()).ToList(),
                Equipements = (modele.ListEquipement ?? new List<Equipement>()).ToList()
            };
        }

        /// <summary>Models registered under a plate (list "ModelesSIV", one keyed list per plate).</summary>
        public ModelesSIV FindModelesByImmatriculation(BienRechercheCritere critereBien)
        {
            var immatriculation = (critereBien?.Immatriculation ?? string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
            var modeles = _entrepot.Liste<Modele>("ModelesSIV", immatriculation);
            if (modeles.Count == 0)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Immatriculation inconnue : " + critereBien?.Immatriculation);
            }
            return new ModelesSIV { IdentifiantSIV = immatriculation, Modeles = modeles, DateMiseEnCirculation = critereBien.DateImmatriculation };
        }

        /// <summary>Vehicles of the partners' stock (list "Biens"), by reference or plate.</summary>
        public BienRechercheResultat RechercherBien(Credentials credentials, BienRechercheCritere critereRecherche)
        {
            Appelant(credentials);
            var biens = _entrepot.Liste<BienVehiculeMotoriseReference>("Biens")
                                 .Where(b => string.IsNullOrEmpty(critereRecherche?.CodePartenaire) || b.Partenaire == critereRecherche.CodePartenaire)
                                 .Where(b => string.IsNullOrEmpty(critereRecherche?.Immatriculation) || string.Equals(b.NumeroImmat, critereRecherche.Immatriculation, StringComparison.OrdinalIgnoreCase))
                                 .Where(b => string.IsNullOrEmpty(critereRecherche?.ReferenceVehicule) || string.Equals(b.CodeReferenceExterne, critereRecherche.ReferenceVehicule, StringComparison.OrdinalIgnoreCase))
                                 .ToList();
            return new BienRechercheResultat { Biens = biens };
        }

        public int GetGarantieConstructeur(string codeMarque, string codeMarche)
        {
            var marque = _entrepot.Liste<Marque>(nameof(FindMarquesByCritereRecherche)).FirstOrDefault(m => m.Code == codeMarque);
            if (marque == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Marque inconnue : " + codeMarque);
            }
            return marque.DureeGarantie;
        }

        /// <summary>Eco-taxes (list FindAllEcoTaxe) that apply to the criteria.</summary>
        public List<EcoTaxe> FindEcotaxeByCritereRecherche(string login, EcotaxeRechercheCritere critereRecherche)
        {
            var date = critereRecherche?.DateEcoTaxe ?? DateTime.Today;
            return _entrepot.Liste<EcoTaxe>("FindAllEcoTaxe")
                            .Where(e => e.DateDebutValidite <= date && (!e.DateFinValidite.HasValue || e.DateFinValidite.Value >= date))
                            .Where(e => critereRecherche?.EmissionCO2 == null
                                        || (critereRecherche.EmissionCO2.Value >= e.TauxCO2Min && (!e.TauxCO2Max.HasValue || critereRecherche.EmissionCO2.Value <= e.TauxCO2Max.Value)))
                            .Where(e => string.IsNullOrEmpty(critereRecherche?.Energie) || string.IsNullOrEmpty(e.Energie) || e.Energie == critereRecherche.Energie)
                            .ToList();
        }

        /// <summary>Buy-back estimate: the model's price, less the market depreciation (list FindAllDepreciationMarche) for the duration.</summary>
        public ReponseCotation EstimerEngagementReprise(string codeModeleCysatix, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionHT, DateTime dateTarification, string codeSocieteGestion, double tauxRemise)
        {
            var modele = _entrepot.Liste<Modele>("Modeles").FirstOrDefault(m => m.CodeCysatix == codeModeleCysatix || m.Code.ToString() == codeModeleCysatix);
            if (modele == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Modèle inconnu : " + codeModeleCysatix);
            }
            var prixHt = modele.PrixCatalogue * (1 - tauxRemise / 100) + montantOptionHT + montantAccessoireHT;
            return Coter(prixHt, modele.Nature?.CodeMarche, dureeFinancement, kilometragePrevisionnel);
        }

        public ReponseCotation EstimerEngagementReprisePrevar(CotationDonneesEntrees cotationDonneesEntrees)
        {
            if (cotationDonneesEntrees == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Aucune donnée de cotation.");
            }
            var prixHt = cotationDonneesEntrees.MontantModeleHT + cotationDonneesEntrees.MontantOptionHT + cotationDonneesEntrees.MontantAccessoireHT;
            return Coter(prixHt, null, cotationDonneesEntrees.DureeFinancement, cotationDonneesEntrees.KilometrageAnnuel * cotationDonneesEntrees.DureeFinancement / 12.0);
        }

        public ReponseCotation GetCotation(int idCotation)
        {
            lock (_entrepot.Verrou)
            {
                ReponseCotation cotation;
                if (!_cotations.TryGetValue(idCotation, out cotation))
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Cotation inconnue : " + idCotation);
                }
                return cotation;
            }
        }

        private ReponseCotation Coter(double prixHt, string codeMarche, int duree, double kilometrage)
        {
            var depreciation = _entrepot.Liste<DepreciationMarche>(nameof(FindAllDepreciationMarche))
                                        .Where(d => codeMarche == null || d.CodeMarche == codeMarche)
                                        .Where(d => d.Duree.HasValue && d.Duree.Value >= duree)
                                        .OrderBy(d => d.Duree).FirstOrDefault();
            if (depreciation == null || !depreciation.Taux.HasValue)
            {
                throw ErreurMetier(CodeDonneeInconnue, string.Format("Aucune dépréciation pour le marché {0} sur {1} mois.", codeMarche, duree));
            }
            var valeurHt = Math.Round(prixHt * (1 - depreciation.Taux.Value / 100), 2);
            var cotation = new ReponseCotation
            {
                IdCotation = (int)_entrepot.NouvelIdTechnique(),
                PrixModeleHt = prixHt,
                KmMaxiContrat = kilometrage,
                ValeurFutureBruteHT = valeurHt,
                ValeurFutureBruteTTC = Math.Round(valeurHt * 1.2, 2),
                ValeurFutureAvecOptionHT = valeurHt,
                ValeurFutureAvecOptionTTC = Math.Round(valeurHt * 1.2, 2),
                Delai = duree,
                OrganismeCotation = "Serveur de remplacement",
                MethodeCotation = "Dépréciation marché"
            };
            lock (_entrepot.Verrou)
            {
                _cotations[cotation.IdCotation] = cotation;
            }
            return cotation;
        }

        #endregion

        #region Banques, villes, départements (listes "Banques", "Villes", "Departements")

        public Banque FindBanqueByCodeBanqueCodeGuichet(string codeBanque, string codeGuichet)
        {
            return _entrepot.Liste<Banque>("Banques").FirstOrDefault(b => b.CodeBanque == codeBanque && b.CodeGuichet == codeGuichet);
        }

        public BIC FindBic(string code)
        {
            return _entrepot.Liste<BIC>(nameof(FindAllBanquesCourantes)).FirstOrDefault(b => string.Equals(b.CodeBIC, code, StringComparison.OrdinalIgnoreCase));
        }

        public BIC FindBicFromCodeBanque(string codeBanque)
        {
            var banque = _entrepot.Liste<Banque>("Banques").FirstOrDefault(b => b.CodeBanque == codeBanque);
            return banque == null ? null : FindBic(banque.CodeBic);
        }

        public List<Ville> FindVilleByVilleOrCodePostal(string nomVilleOuCp, bool IsNaissance)
        {
            var recherche = (nomVilleOuCp ?? string.Empty).Trim();
            return _entrepot.Liste<Ville>("Villes")
                            .Where(v => recherche.Length == 0
                                        || (v.CodePostal ?? string.Empty).StartsWith(recherche, StringComparison.Ordinal)
                                        || (v.LibelleCommune ?? string.Empty).StartsWith(recherche, StringComparison.OrdinalIgnoreCase))
                            .ToList();
        }

        public Ville GetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville)
        {
            return _entrepot.Liste<Ville>("Villes").FirstOrDefault(v => v.CodePostal == codePostal && v.CodeInsee == codeInsee
                                                                        && (string.IsNullOrEmpty(ville) || string.Equals(v.LibelleCommune, ville, StringComparison.OrdinalIgnoreCase)));
        }

        public Departement FindDepartement(Credentials credentials, string codeDepartement)
        {
            Appelant(credentials);
            return _entrepot.Liste<Departement>("Departements").FirstOrDefault(d => d.Code == codeDepartement);
        }

        #endregion

        #region Réseau commercial

        /// <summary>Agents of the management companies (list "AgentsSG") whose field champAD (default: name) starts with the value.</summary>
        public List<AgentSG> FindAgentsSG(Credentials credentials, string valeur, string champAD)
        {
            Appelant(credentials);
            var propriete = string.IsNullOrEmpty(champAD) ? null : typeof(AgentSG).GetProperties().FirstOrDefault(p => string.Equals(p.Name, champAD, StringComparison.OrdinalIgnoreCase));
            Func<AgentSG, string> champ = a => propriete != null ? propriete.GetValue(a, null) as string : a.Nom;
            return _entrepot.Liste<AgentSG>("AgentsSG")
                            .Where(a => string.IsNullOrEmpty(valeur) || (champ(a) ?? string.Empty).StartsWith(valeur, StringComparison.OrdinalIgnoreCase))
                            .ToList();
        }

        public Fournisseur GetFournisseur(string CodeFournisseur)
        {
            return _entrepot.Liste<Fournisseur>("Fournisseurs").FirstOrDefault(f => string.Equals(f.CodeConcession, CodeFournisseur, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The management service of a management company (list "ServicesGestionnaire", keyed by company).</summary>
        public ServiceGestionnaire GetServiceGestionnaire(string codeSocieteGestion, string codeCanalOrigine, Concession apporteur)
        {
            return _entrepot.Liste<ServiceGestionnaire>("ServicesGestionnaire", codeSocieteGestion).FirstOrDefault();
        }

        /// <summary>Network and management company for a dealer (list "AffectationsProduction", keyed by dealer code).</summary>
        public AffectationApi DeterminerAffectationProduction(Credentials credentials, string codeApporteur, bool estVehiculeNeuf, string codeMarque)
        {
            Appelant(credentials);
            var affectation = _entrepot.Liste<AffectationApi>("AffectationsProduction", (codeApporteur ?? string.Empty).ToUpperInvariant()).FirstOrDefault();
            if (affectation == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Aucune affectation de production pour l'apporteur " + codeApporteur);
            }
            return affectation;
        }

        public CalculerAffectationProductionResponse CalculerAffectationProduction(Credentials credentials, CalculerAffectationProductionRequest calculerAffectationProductionCritere)
        {
            var utilisateur = Appelant(credentials);
            var codeApporteur = CodeApporteur(calculerAffectationProductionCritere) ?? utilisateur.Concession?.CodeConcession;
            var affectation = DeterminerAffectationProduction(credentials, codeApporteur, false, null);
            return new CalculerAffectationProductionResponse
            {
                CodeReseau = affectation.CodeReseau,
                CodeSocieteGestion = affectation.CodeSocieteGestion,
                DateDemandeAffectationProduction = DateTime.Now
            };
        }

        public void SauvegarderLogsCalculAffectationProduction(Credentials credentials, AffectationApiLog affectationApiLog)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                _journalAffectations.Add(affectationApiLog);
            }
        }

        private static string CodeApporteur(CalculerAffectationProductionRequest requete)
        {
            return requete?.CodeApporteur;
        }

        private static UtilisateurRechercheResultat ResultatUtilisateurs(List<Utilisateur> utilisateurs)
        {
            return new UtilisateurRechercheResultat { Items = utilisateurs, Total = utilisateurs.Count, Paginee = false };
        }

        private readonly List<AffectationApiLog> _journalAffectations = new List<AffectationApiLog>();

        /// <summary>Users of the data file: only the active (or recently closed) ones, or those with individual management, when asked.</summary>
        public UtilisateurRechercheResultat FindUsers(Credentials credentials, UtilisateurRechercheCritere rechercheCriteres)
        {
            Appelant(credentials);
            lock (_entrepot.Verrou)
            {
                var utilisateurs = _entrepot.Utilisateurs
                                            .Where(u => rechercheCriteres?.UtilisateurActifOuClotureRecente != true || !u.DateFinValidite.HasValue || u.DateFinValidite.Value > DateTime.Today.AddMonths(-1))
                                            .Where(u => rechercheCriteres?.IsActifGestionIndividualisee == null
                                                        || u.IsActif_GestionIndividualisee == rechercheCriteres.IsActifGestionIndividualisee.Value)
                                            .ToList();
                return ResultatUtilisateurs(utilisateurs);
            }
        }

        public string GetUrlFicheProduitPrestationCommerciale(Credentials credentials, string codeMarche, string codeMarque, EtatBien etatBien, string codeSocieteGestion, string codePrestation)
        {
            Appelant(credentials);
            var fiche = _entrepot.Liste<Parametre>("FichesProduit", codePrestation).FirstOrDefault();
            if (fiche == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Aucune fiche produit pour la prestation " + codePrestation);
            }
            return fiche.ValeurTXT;
        }

        #endregion
    }
}
