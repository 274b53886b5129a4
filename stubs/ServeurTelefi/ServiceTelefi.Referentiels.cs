// Stand-in for the Telefi business server: the referentials the client loads at start, read from the data file.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pribenia.Telefi.Bo.Application;

    public partial class ServiceTelefi
    {
        #region Référentiels chargés au démarrage (une liste du fichier de données par opération)

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Agence> FindAllAgence()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Agence>(nameof(FindAllAgence));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BIC> FindAllBanquesCourantes()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.BIC>(nameof(FindAllBanquesCourantes));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Campagne> FindAllCampagne()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Campagne>(nameof(FindAllCampagne));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Canal> FindAllCanal()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Canal>(nameof(FindAllCanal));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire> FindAllCategorieAffaire()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.CategorieAffaire>(nameof(FindAllCategorieAffaire));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Civilite> FindAllCivilite(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.Civilite>(nameof(FindAllCivilite));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeApe> FindAllCodeApe(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.CodeApe>(nameof(FindAllCodeApe));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.CodeBanque> FindAllCodeBanque()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.CodeBanque>(nameof(FindAllCodeBanque));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllCodeLangue(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.CodeLibelle>(nameof(FindAllCodeLangue));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien> FindAllCodesApporteursLA11SansEntretien()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.PolPresta.ExceptionLA11SansEntretien>(nameof(FindAllCodesApporteursLA11SansEntretien));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.ContratTravail> FindAllContratTravail(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.ContratTravail>(nameof(FindAllContratTravail));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarche> FindAllDepreciationMarche()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.DepreciationMarche>(nameof(FindAllDepreciationMarche));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque> FindAllDepreciationMarcheMarque()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.DepreciationMarcheMarque>(nameof(FindAllDepreciationMarcheMarque));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne> FindAllDescriptifCampagne()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.DescriptifCampagne>(nameof(FindAllDescriptifCampagne));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Energie> FindAllEnergie(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.Energie>(nameof(FindAllEnergie));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Erreur> FindAllErreur(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Application.Erreur>(nameof(FindAllErreur));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.EtatBien> FindAllEtatBien(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.EtatBien>(nameof(FindAllEtatBien));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Evenement> FindAllEvenement(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.Evenement>(nameof(FindAllEvenement));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Extranet> FindAllExtranet(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Extranet>(nameof(FindAllExtranet));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.FormeJuridique> FindAllFormeJuridique(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.FormeJuridique>(nameof(FindAllFormeJuridique));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.FraisGage> FindAllFraisGage(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.PolPrix.FraisGage>(nameof(FindAllFraisGage));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie> FindAllGestionDocReferentielCategorie(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielCategorie>(nameof(FindAllGestionDocReferentielCategorie));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece> FindAllGestionDocReferentielPiece(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Dematerialisation.GestionDocReferentielPiece>(nameof(FindAllGestionDocReferentielPiece));
        }

        public System.Collections.Generic.List<string> FindAllLangue()
        {
            return _entrepot.Liste<string>(nameof(FindAllLangue));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Marche> FindAllMarches()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Marche>(nameof(FindAllMarches));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale> FindAllMarqueCommerciale(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.MarqueCommerciale>(nameof(FindAllMarqueCommerciale));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle> FindAllMarqueCommercialeRegle(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.MarqueCommercialeRegle>(nameof(FindAllMarqueCommercialeRegle));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.AideALaVente.MessageFront> FindAllMessageAvantLogin()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.AideALaVente.MessageFront>(nameof(FindAllMessageAvantLogin));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.MotifQS> FindAllMotifQS()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.MotifQS>(nameof(FindAllMotifQS));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Nature> FindAllNature(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.Nature>(nameof(FindAllNature));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Origine> FindAllOrigine()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Origine>(nameof(FindAllOrigine));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.OrigineApport> FindAllOrigineApport(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.OrigineApport>(nameof(FindAllOrigineApport));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Application.Parametre> FindAllParametre(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Application.Parametre>(nameof(FindAllParametre));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.Pays> FindAllPays(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Localisation.Pays>(nameof(FindAllPays));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.Periodicite> FindAllPeriodicite()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.PolPrix.Periodicite>(nameof(FindAllPeriodicite));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitCommercial> FindAllProduitCommercial(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.ProduitCommercial>(nameof(FindAllProduitCommercial));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancement> FindAllProduitFinancement(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.ProduitFinancement>(nameof(FindAllProduitFinancement));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.ProduitFinancier> FindAllProduitFinancier(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.ProduitFinancier>(nameof(FindAllProduitFinancier));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Profession> FindAllProfession(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.Profession>(nameof(FindAllProfession));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Quantieme> FindAllQuantieme(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.Quantieme>(nameof(FindAllQuantieme));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.Reseau> FindAllReseaux()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.Reseau>(nameof(FindAllReseaux));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.Secteur> FindAllSecteur(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.Secteur>(nameof(FindAllSecteur));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Segment> FindAllSegment(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.Segment>(nameof(FindAllSegment));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.CodeLibelle> FindAllService(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.CodeLibelle>(nameof(FindAllService));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.SeuilTauxVR> FindAllSeuilTauxVR(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.SeuilTauxVR>(nameof(FindAllSeuilTauxVR));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationFamiliale> FindAllSituationFamiliale(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.SituationFamiliale>(nameof(FindAllSituationFamiliale));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.SituationImmo> FindAllSituationImmo(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.SituationImmo>(nameof(FindAllSituationImmo));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion> FindAllSocietesGestion()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.ReseauCommercial.SocieteGestion>(nameof(FindAllSocietesGestion));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.Statut> FindAllStatut(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.Statut>(nameof(FindAllStatut));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.StatutMandat> FindAllStatutMandat(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.StatutMandat>(nameof(FindAllStatutMandat));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPrix.TauxMarche> FindAllTauxReferenceMarche()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.PolPrix.TauxMarche>(nameof(FindAllTauxReferenceMarche));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche> FindAllTrancheAge(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.TrancheAgeMarche>(nameof(FindAllTrancheAge));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeCharge> FindAllTypeCharge(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.TypeCharge>(nameof(FindAllTypeCharge));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeContractant> FindAllTypeContractant(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.TypeContractant>(nameof(FindAllTypeContractant));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise> FindAllTypeEngagementReprise(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.TypeEngagementReprise>(nameof(FindAllTypeEngagementReprise));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeFinancement> FindAllTypeFinancement(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.TypeFinancement>(nameof(FindAllTypeFinancement));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers> FindAllTypeRelationTiers(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.TypeRelationTiers>(nameof(FindAllTypeRelationTiers));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tarification.TypeStructure> FindAllTypeStructure(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.TypeStructure>(nameof(FindAllTypeStructure));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.TypeUsageBien> FindAllTypeUsageBien(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Biens.TypeUsageBien>(nameof(FindAllTypeUsageBien));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Localisation.VilleRCS> FindAllVilleRCS(string langIso)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Localisation.VilleRCS>(nameof(FindAllVilleRCS));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource> FindallBeSource()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifSource>(nameof(FindallBeSource));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut> FindallBeStatut()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif.BeneficiaireEffectifStatut>(nameof(FindallBeStatut));
        }

        public System.Collections.Generic.List<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales> GetListePackPrestationCommercialeValide()
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.PolPresta.PackPrestationsCommerciales>(nameof(GetListePackPrestationCommercialeValide));
        }

        #endregion

        #region Référentiels à clé, dates de mise à jour, environnement

        public List<Pribenia.Telefi.Bo.Tarification.Taxe> FindAllTaxe(string codeTerritorialite)
        {
            return _entrepot.ContientListe(nameof(FindAllTaxe), codeTerritorialite)
                       ? _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.Taxe>(nameof(FindAllTaxe), codeTerritorialite)
                       : _entrepot.Liste<Pribenia.Telefi.Bo.Tarification.Taxe>(nameof(FindAllTaxe));
        }

        /// <summary>Decision codifications by kind (TPYEENQUETE, TYPEFORCAGE, MOTIFREFUS, MOTIFSANSSUITE): one keyed list each.</summary>
        public List<Pribenia.Telefi.Bo.Decision.CodificationDecision> GetCodificationDecision(string Code)
        {
            return _entrepot.Liste<Pribenia.Telefi.Bo.Decision.CodificationDecision>(nameof(GetCodificationDecision), Code);
        }

        /// <summary>Every referential carries the date of the data file, so a client's local copy stays valid while the data do not change.</summary>
        public MajReferentiel GetDatesMajReferentiels()
        {
            var maj = new MajReferentiel();
            foreach (var propriete in typeof(MajReferentiel).GetProperties().Where(p => p.CanWrite && (p.PropertyType == typeof(DateTime) || p.PropertyType == typeof(DateTime?))))
            {
                propriete.SetValue(maj, _entrepot.DateDonnees, null);
            }
            return maj;
        }

        public string GetEnvironnementServeur()
        {
            return _entrepot.Environnement;
        }

        /// <summary>Brands, filtered by the market of the criteria when it names one.</summary>
        public List<Pribenia.Telefi.Bo.Biens.Marque> FindMarquesByCritereRecherche(Pribenia.Telefi.Bo.Biens.CritereRechercheMgm critereRecherche)
        {
            var marques = _entrepot.Liste<Pribenia.Telefi.Bo.Biens.Marque>(nameof(FindMarquesByCritereRecherche));
            if (critereRecherche == null || string.IsNullOrEmpty(critereRecherche.CodeMarche))
            {
                return marques;
            }
            return marques.Where(m => m.ListMarche == null || m.ListMarche.Count == 0 || m.ListMarche.Contains(critereRecherche.CodeMarche)).ToList();
        }

        #endregion
    }
}
