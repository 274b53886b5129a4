using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Localisation;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    /// <summary>
    /// Service pour l'accès aux services métier
    /// </summary>
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        #region Méthodes publics
        /// <summary>
        /// Methode qui retourne le referentiel des Gammes Client
        ///  </summary>
        /// <returns>Retourne le referentiel</returns>
        /// <exception cref="CommunicationException">Erreur de communication</exception>
        /// <exception cref="TimeoutException">Délai dépassé</exception>
        /// <exception cref="Exception">Autre exception</exception>
        public List<Gamme> ReferentielGetAllGamme(CritereRechercheMgm critereRecherche)
        {
            // A null critereRecherche throws here before any check. A missing language or brand
            // code returns null rather than an empty list, so callers must test for null.
            if (string.IsNullOrEmpty(critereRecherche.LangIso) || string.IsNullOrEmpty(critereRecherche.CodeMarque))
            {
                return null;
            }
            // The second argument of Execute is false only when the classification is
            // UtilisateurMGM. Every other classification, including the default, passes true, as
            // the name executerRequeteBdd implies.
            bool executerRequeteBdd = true;
            if (critereRecherche.Classification == EFiltreClassificationModele.UtilisateurMGM)
            {
                executerRequeteBdd = false;
            }
            // This call is never stored locally. Brands and ranges vary with each search
            // criterion, so every call goes to the remote service.
            return Execute(g => g.FindGammesByCritereRecherche(critereRecherche), executerRequeteBdd);
        }

        /// <summary>
        /// This overload sets only the brand code. LangIso and Classification keep their defaults,
        /// and Execute is called without the flag, so its own default applies.
        /// </summary>
        public List<Gamme> ReferentielGetAllGamme(string marqueCode)
        {
            // An empty brand code returns null without calling the remote service.
            if (string.IsNullOrEmpty(marqueCode))
            {
                return null;
            }
            var critereRecherche = new CritereRechercheMgm
            {
                CodeMarque = marqueCode
            };
            return Execute(g => g.FindGammesByCritereRecherche(critereRecherche));
        }


        /// <summary>
        /// Retourne le referentiel des Categorie de la gestion des pièces manquantes
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<GestionDocReferentielCategorie> ReferentielGetAllGestionDocCategorie(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<GestionDocReferentielCategorie>(cultureInfo);
            // The key depends only on the culture and the element type. Each culture keeps its own
            // list, refreshed when DateGestionDocReferentielCategorie changes.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateGestionDocReferentielCategorie, s => s.FindAllGestionDocReferentielCategorie(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Pieces de la gestion des pièces manquantes
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<GestionDocReferentielPiece> ReferentielGetAllGestionDocPiece(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<GestionDocPieceAttendue>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateGestionDocReferentielPiece, s => s.FindAllGestionDocReferentielPiece(cultureInfo.Name));
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Groupes
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Groupe> ReferentielGetAllGroupe(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Groupe>(cultureInfo);
            // The remote call takes no culture, yet the key is built per culture. Each culture
            // therefore holds its own copy of the same list.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateGroupe, s => s.FindAllGroupe());
        }

        /// <summary>
        /// Retourne le referentiel des Langues 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<CodeLibelle> ReferentielGetAllLangue(CultureInfo cultureInfo)
        {
            // Languages and services are both CodeLibelle lists. The extra name passed to
            // GetStoreKey is the only thing in this file that keeps their keys apart. Reusing
            // "Langue" for another CodeLibelle list would make the two share one stored list.
            string storeKey = GetStoreKey<CodeLibelle>(cultureInfo, "Langue");
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateLangue, s => s.FindAllCodeLangue(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Marches 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Marche> ReferentielGetAllMarche(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Marche>(cultureInfo);
            // The key is built per culture even though FindAllMarches takes no culture. An update
            // of DateMarque refreshes each culture's copy separately.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateMarche, s => s.FindAllMarches());
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Marques
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Marque> ReferentielGetAllMarque(CultureInfo cultureInfo, CritereRechercheMgm critereRecherche)
        {
            string storeKey = GetStoreKey<Marque>(cultureInfo);
            // critereRecherche is sent to the remote service but plays no part in the key. Two
            // calls with the same culture and different criteria can get back the list stored by
            // the first call until DateMarque changes.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateMarque, s => s.FindMarquesByCritereRecherche(critereRecherche));
        }

        /// <summary>
        /// Méthode qui retourne le reférentiel des marques commercial
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<MarqueCommerciale> ReferentielGetAllMarqueCommerciale(CultureInfo cultureInfo)
        {
            String storeKey = GetStoreKey<MarqueCommerciale>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateMarqueCommerciale, s => s.FindAllMarqueCommerciale(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le reférentiel des marques commerciales regles des produits financiers
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<MarqueCommercialeRegle> ReferentielGetAllMarqueCommercialeRegle(CultureInfo cultureInfo)
        {
            String storeKey = GetStoreKey<MarqueCommercialeRegle>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateMarqueCommercialeRegle, s => s.FindAllMarqueCommercialeRegle(cultureInfo.Name));
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Modeles
        /// </summary>
        /// <param name="critereRecherche">Critères de recherche</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Modele> ReferentielGetAllModele(CritereRechercheMgm critereRecherche)
        {
            // The language, brand and range codes are all required. If any one is empty, the
            // result is null and no remote call is made.
            if (string.IsNullOrEmpty(critereRecherche.LangIso)
                || string.IsNullOrEmpty(critereRecherche.CodeMarque)
                || string.IsNullOrEmpty(critereRecherche.CodeGamme))
            {
                return null;
            }
            // Same rule as for ranges: only the UtilisateurMGM classification passes false to
            // Execute.
            bool executerRequeteBdd = true;
            if (critereRecherche.Classification == EFiltreClassificationModele.UtilisateurMGM)
            {
                executerRequeteBdd = false;
            }
            // Models are fetched on every call through the variant that also returns the "model
            // not found" entry. Nothing is stored locally.
            return Execute(g => g.FindModelesByCritereRechercheWithModeleNonTrouve(critereRecherche), executerRequeteBdd);
        }

        public List<Modele> ReferentielGetAllModele(CultureInfo cultureInfo, string marqueCode, string gammeCode)
        {
            // Unlike the other culture based methods, this overload checks the culture for null
            // and returns null instead of throwing.
            if (cultureInfo == null || string.IsNullOrEmpty(marqueCode) || string.IsNullOrEmpty(gammeCode))
            {
                return null;
            }
            // The culture name becomes LangIso. Classification keeps its default, so this path
            // never takes the UtilisateurMGM branch.
            var critereRecherche = new CritereRechercheMgm
            {
                LangIso = cultureInfo.Name,
                CodeMarque = marqueCode,
                CodeGamme = gammeCode
            };
            return Execute(g => g.FindModelesByCritereRechercheWithModeleNonTrouve(critereRecherche));
        }

        /// <summary>
        /// Retourne le referentiel des Motifs QS 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<MotifQS> ReferentielGetAllMotifQS(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<MotifQS>(cultureInfo);
            // The list is stored per culture, although FindAllMotifQS is called without a culture.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateMotifQS, s => s.FindAllMotifQS());
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Natures
        ///  </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Nature> ReferentielGetAllNature(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Nature>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateNature, s => s.FindAllNature(cultureInfo.Name));
        }


        /// <summary>
        /// Retourne le referentiel des Origines 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Origine> ReferentielGetAllOrigine(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Origine>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateOrigine, s => s.FindAllOrigine());
        }
        /// <summary>
        /// Retourne le referentiel des Pack de prestations Commerciales 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<PackPrestationsCommerciales> ReferentielGetAllPackPrestationsCommerciale(CultureInfo cultureInfo)
        {

            string storeKey = GetStoreKey<PackPrestationsCommerciales>(cultureInfo);
            // Only the packs the service returns as valid are stored. They stay stored for that
            // culture until DatePackPrestationsCommerciale changes.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DatePackPrestationsCommerciale, s => s.GetListePackPrestationCommercialeValide());
        }
        /// <summary>
        /// Retourne le referentiel des Paramètres 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Parametre> ReferentielGetAllParametre(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Parametre>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateParametre, s => s.FindAllParametre(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Pays 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Pays> ReferentielGetAllPays(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Pays>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DatePays, s => s.FindAllPays(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Periodicites 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Periodicite> ReferentielGetAllPeriodicite(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Periodicite>(cultureInfo);
            // Periodicities are fetched without a culture, but they are stored under a per culture
            // key.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DatePeriodicite, s => s.FindAllPeriodicite());
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Produits Commerciaux
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<ProduitCommercial> ReferentielGetAllProduitCommercial(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<ProduitCommercial>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateProduitCommercial, s => s.FindAllProduitCommercial(cultureInfo.Name));
        }


        /// <summary>
        /// Retourne le referentiel des Produits Financement 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<ProduitFinancement> ReferentielGetAllProduitFinancement(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<ProduitFinancement>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateProduitFinancement, s => s.FindAllProduitFinancement(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Produits Financiers 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<ProduitFinancier> ReferentielGetAllProduitFinancier(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<ProduitFinancier>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateProduitFinancier, s => s.FindAllProduitFinancier(cultureInfo.Name));
        }

        /// <summary>
        /// Méthode pour récupérer le référentiel des origines d’apport
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<OrigineApport> RecupererOrigineApport(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<OrigineApport>(cultureInfo);
            // This method follows the same local or remote rule as the ReferentielGetAll methods.
            // It is refreshed when DateOrigineApport changes.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateOrigineApport, s => s.FindAllOrigineApport(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Professions 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Profession> ReferentielGetAllProfession(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Profession>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateProfession, s => s.FindAllProfession(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Quantiemes 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Quantieme> ReferentielGetAllQuantieme(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Quantieme>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateQuantieme, s => s.FindAllQuantieme(cultureInfo.Name));
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Resaux
        ///  </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Reseau> ReferentielGetAllReseau(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Reseau>(cultureInfo);
            // Networks are fetched without a culture and stored per culture.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateReseau, s => s.FindAllReseaux());
        }

        /// <summary>
        /// Methode Qui retourne le referentiel des Secteurs
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Secteur> ReferentielGetAllSecteur(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Secteur>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateSecteur, s => s.FindAllSecteur(cultureInfo.Name));
        }
        /// <summary>
        /// Methode Qui retourne le referentiel des Services
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<CodeLibelle> ReferentielGetAllService(CultureInfo cultureInfo)
        {
            // The "Service" suffix keeps this CodeLibelle list apart from the language list stored
            // for the same culture.
            string storeKey = GetStoreKey<CodeLibelle>(cultureInfo, "Service");
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateService, s => s.FindAllService(cultureInfo.Name));
        }

        /// <summary>
        /// Methode qui retourne le referentiel des Segments
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<Segment> ReferentielGetAllSegment(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<Segment>(cultureInfo);
            // The update date checked for segments is DateModifSegment.
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateModifSegment, s => s.FindAllSegment(cultureInfo.Name));
        }

        /// <summary>
        /// Methode qui retourne le referentiel des seuils de taux VR
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<SeuilTauxVR> ReferentielGetAllSeuilTauxVR(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<SeuilTauxVR>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateSeuilTauxVR, s => s.FindAllSeuilTauxVR(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le referentiel des Situations Familliales 
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<SituationFamiliale> ReferentielGetAllSituationFamiliale(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<SituationFamiliale>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateSituationFamiliale, s => s.FindAllSituationFamiliale(cultureInfo.Name));
        }

        /// <summary>
        /// Retourne le référentiel des situations immobilier
        /// </summary>
        /// <param name="cultureInfo">Culture Info</param>
        /// <returns>Retourne le referentiel</returns>
        public List<SituationImmo> ReferentielGetAllSituationImmo(CultureInfo cultureInfo)
        {
            string storeKey = GetStoreKey<SituationImmo>(cultureInfo);
            return ExecuteRemoteOrLocal(storeKey, MajReferentiel.DateSituationImmo, s => s.FindAllSituationImmo(cultureInfo.Name));
        }
        #endregion


    }
}
