using System.Collections.Generic;

namespace Pribenia.Telefi.Bo
{
    /// <summary>
    /// Dictionnaire des constantes de la DLL des objects métier
    /// </summary>
    public static class Constantes
    {
        #region Constantes

        /// <summary>
        /// Type de décision d'un dossier « Accepter-Hors FPG»
        /// </summary>
        public const string TYPE_DECISION_ACCEPTER = "T3A";
        /// <summary>
        /// Type de décision d'un dossier « Conditionnelle»
        /// </summary>
        public const string TYPE_DECISION_CONDITIONNELLE = "T3C";
        /// <summary>
        /// Type de décision d'un dossier « Attente pièce»
        /// </summary>
        public const string TYPE_DECISION_ATTENTE_PIECE = "T3P";
        /// <summary>
        /// Type de décision d'un dossier « Refus»
        /// </summary>
        public const string TYPE_DECISION_REFUSE = "T3R";
        /// <summary>
        /// Type de décision d'un dossier « Sans Suite»
        /// </summary>
        public const string TYPE_DECISION_SANS_SUITE = "T3S";
        /// <summary>
        /// Type de décision d'un dossier Premiere acceptation
        /// </summary>
        public const string TYPE_DECISION_PREMIERE_ACCEPTATION = "T3PA";
        /// <summary>
        /// Type de décision d'un dossier Transfert site délocalisé
        /// </summary>
        public const string TYPE_DECISION_TRANSFERT_SRC = "T3TS";
        /// <summary>
        /// Type de décision d'un dossier Transfert région
        /// </summary>
        public const string TYPE_DECISION_TRANSFERT_DRI = "T3TR";
        /// <summary>
        /// Type de décision d'un dossier Transfert agence
        /// </summary>
        public const string TYPE_DECISION_TRANSFERT_AG = "T3TA";

        /// <summary>
        /// Référentiel de la codification du type de décision
        /// </summary>
        public const string CODIFICATION_TYPE_DECISION = "TYPEDECISION";
        /// <summary>
        /// Référentiel de la codification du type d'enquête
        /// </summary>
        public const string CODIFICATION_TYPE_ENQUETE = "TPYEENQUETE";
        /// <summary>
        /// Référentiel de la codification du type de forçage
        /// </summary>
        public const string CODIFICATION_TYPE_FORCAGE = "TYPEFORCAGE";
        /// <summary>
        /// Référentiel de la codification du motif de refus
        /// </summary>
        public const string CODIFICATION_TYPE_MOTIF_REFUS = "MOTIFREFUS";
        /// <summary>
        /// Référentiel de la codification du motif de sans suite
        /// </summary>
        public const string CODIFICATION_TYPE_MOTIF_SANS_SUITE = "MOTIFSANSSUITE";


        /// <summary>
        /// Code produit commercial Crédit
        /// </summary>
        public const string PRODUIT_COMMERCIAL_CREDIT = "CRED";
        /// <summary>
        /// Code produit commercial LOA
        /// </summary>
        public const string PRODUIT_COMMERCIAL_LOA = "LOA";
        /// <summary>
        /// Code produit commercial LLD
        /// </summary>
        public const string PRODUIT_COMMERCIAL_LLD = "LOCF";

        /// <summary>
        /// Code produit commercial Atout Tranquillite
        /// </summary>
        public const string PRODUIT_COMMERCIAL_ATOUT_TRANQUILLITE = "ATTRANQ";
        /// <summary>
        /// Code produit commercial Atout Maintenance
        /// </summary>
        public const string PRODUIT_COMMERCIAL_ATOUT_MAINTENANCE = "ATMAINT";
        /// <summary>
        /// Code produit commercial Atout Maintenance PGA
        /// </summary>
        public const string PRODUIT_COMMERCIAL_ATOUT_MAINTENANCEPGA = "ATMAINTPGA";

        /// <summary>
        /// Code LOP
        /// </summary>
        public const string PRODUIT_COMMERCIAL_LOP = "LOP";
        /// <summary>
        /// Code produit commercial COOL
        /// </summary>
        public const string PRODUIT_COMMERCIAL_LOA_COOL_PLUS = "LOAPLUS";

        /// <summary>
        /// Code du Produit commercial Crédit
        /// </summary>
        public const string CREDIT = "CRED";
        /// <summary>
        /// Code du Produit commercial LOA
        /// </summary>
        public const string LOA = "LOA";
        /// <summary>
        /// Code du Produit commercial LLD
        /// </summary>
        public const string LLD = "LOCF";
        /// <summary>
        /// Code du Produit commercial LOP
        /// </summary>
        public const string LOP = "LOP";

        /// <summary>
        /// Code type gage apport reprise
        /// </summary>
        public const string ORIGINE_APPORT_REPRISE = "1";
        /// <summary>
        /// Code type gage apport épargne
        /// </summary>
        public const string ORIGINE_APPORT_EPARGNE = "2";
        /// <summary>
        /// Code type gage apport reprise-épargne
        /// </summary>
        public const string ORIGINE_APPORT_REPRISE_EPARGNE = "3";
        /// <summary>
        /// Code type gage apport prime d'état
        /// </summary>
        public const string ORIGINE_APPORT_PRIME_ETAT = "4";
        /// <summary>
        /// Code type gage apport prime d'état-reprise
        /// </summary>
        public const string ORIGINE_APPORT_PRIME_ETAT_REPRISE_OU_EPARGNE = "5";
        /// <summary>
        /// Code type gage apport reprise-épargne
        /// </summary>
        public const string ORIGINE_APPORT_NULL = null;


        /// <summary>
        /// Code du type de tarif Classique
        /// </summary>
        public const string TYPETARIF_CLASSIQUE = "1";
        /// <summary>
        /// Code du type de tarif COOL
        /// </summary>
        public const string TYPETARIF_COOL = "2";

        /// <summary>
        /// Code d'Entité de reclassement de la LOA COOL SANS : Aucun.
        /// </summary>
        public const string ERSANS = "SANS";
        /// <summary>
        /// Code d'Entité de reclassement de la LOA COOL REPC : Concession.
        /// </summary>
        public const string ERCONCESS = "REPC";
        /// <summary>
        /// Code d'Entité de reclassement de la LOA COOL REPS : Société Gestion.
        /// </summary>
        public const string ERSOCIETEGESTION = "REPS";

        /// <summary>
        /// Code du Type de financement Credit Classique
        /// </summary>
        public const int TYPEFINANCEMENT_CRED_CLASSIQUE = 1;
        /// <summary>
        /// Code du Type de financement Credit COOL
        /// </summary>
        public const int TYPEFINANCEMENT_CRED_COOL = 2;
        /// <summary>
        /// Code du Type de financement LOA Classique avec Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_CLASSIQUE_APPORT = 3;
        /// <summary>
        /// Code du Type de financement LOA Classique sans Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_CLASSIQUE_SANSAPPORT = 4;
        /// <summary>
        /// Code du Type de financement LOA COOL - Reclassement Concession avec Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_COOL_ERCONCESSION_APPORT = 5;
        /// <summary>
        /// Code du Type de financement LOA COOL - Reclassement Société Gestion avec Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_COOL_ERSOCIETE_APPORT = 6;
        /// <summary>
        /// Code du Type de financement LLD Classique avec Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LLD_APPORT = 7;
        /// <summary>
        /// Code du Type de financement LOA COOL - Reclassement Concession sans Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_COOL_ERCONCESSION_SANSAPPORT = 8;
        /// <summary>
        /// Code du Type de financement LOA COOL - Reclassement Société Gestion sans Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LOA_COOL_ERSOCIETE_SANSAPPORT = 9;
        /// <summary>
        /// Code du Type de financement LLD Classique sans Apport
        /// </summary>
        public const int TYPEFINANCEMENT_LLD_SANSAPPORT = 10;

        /// <summary>
        /// Code de Marche auto
        /// </summary>
        public const string MARCHE_AUTO = "A";

        /// <summary>
        /// Long form of MARCHE_AUTO: "AUTO" where the short form is "A".
        /// </summary>
        public const string MARCHE_AUTO_NOM_COMPLET = "AUTO";

        /// <summary>
        /// Code de Marche moto
        /// </summary>
        public const string MARCHE_MOTO = "M";
        /// <summary>
        /// Code de Marche loisir
        /// </summary>
        public const string MARCHE_LOISIR = "L";
        /// <summary>
        /// Code de l'Usage Prive
        /// </summary>
        public const string USAGE_PRIVE = "P";
        /// <summary>
        /// Code de l'Usage Professionnel
        /// </summary>
        public const string USAGE_PRO = "F";
        /// <summary>
        /// Code de nature véhicule accepté
        /// </summary>
        public const string CODE_NATURE_VEHICULE_TOURISME = "A101";
        /// <summary>
        /// Code de nature véhicule accepté
        /// </summary>
        public const string CODE_NATURE_VEHICULE_UTILITAIRE = "A202";

        // Code du statut "Neuf" - pour la table T3
        public const string ETAT_NEUF = "N";
        // Code du statut "Occasion" - pour la table T3
        public const string ETAT_OCCASION = "O";
        // Code du statut "Neuf"
        public const string ETAT_NEUF_LONG = "Neuf";
        // Code du statut "Occasion"
        public const string ETAT_OCCASION_LONG = "Occasion";

        /// <summary>
        /// Code pour la réponse du PTZ
        /// </summary>
        public const string OUI = "O";
        /// <summary>
        /// Code pour la réponse du PTZ
        /// </summary>
        public const string NON = "N";

        /// <summary>
        /// Code pour la réponse du PTZ en format long
        /// </summary>
        public const string OUI_LONG = "OUI";

        /// <summary>
        /// Code pour la réponse du PTZ en format long
        /// </summary>
        public const string NON_LONG = "NON";

        /// <summary>
        /// Libelle du Taux de la ICA
        /// </summary>
        public const int TICA = 1;
        /// <summary>
        /// Libelle du Taux de la TEG
        /// </summary>
        public const int TEG = 2;
        /// <summary>
        /// Libelle du Taux de la TAEG
        /// </summary>
        public const int TAEG = 3;


        /// <summary>
        /// Echéancier : standard
        /// </summary>
        public const int ECHEANCIER_STANDARD = 1;
        /// <summary>
        /// Echéancier : 1 گ 1
        /// </summary>
        public const int ECHEANCIER_UNETUN = 2;
        /// <summary>
        /// Echéancier : tous loyers identiques
        /// </summary>
        public const int ECHEANCIER_TSLOYERIDENTIQUE = 3;


        /// <summary>
        /// Telephone fixe
        /// </summary>
        public const string TEL_FIXE = "FIXE";
        /// <summary>
        /// Telephone mobile
        /// </summary>
        public const string TEL_MOBILE = "MOBI";
        /// <summary>
        /// Telephone fax
        /// </summary>
        public const string TEL_FAX = "FAX";


        #region Frais prestatations écotaxe

        /// <summary>
        /// Standard
        /// </summary>
        public const string ECOTAXE_STD = "STD";
        /// <summary>
        /// Bonus non avancé
        /// </summary>
        public const string ECOTAXE_BONUSNONAVANCE = "BNA";
        /// <summary>
        /// Malus payé par le locataire
        /// </summary>
        public const string ECOTAXE_MALUSPAYEPARLOCATAIRE = "MPL";
        /// <summary>
        /// Malus
        /// </summary>
        public const string ECOTAXE_MALUS = "MAL9";
        /// <summary>
        /// Bonus
        /// </summary>
        public const string ECOTAXE_BONUS = "BON9";
        /// <summary>
        /// Super malus
        /// </summary>
        public const string ECOTAXE_SUPERMALUS = "MAS9";
        /// <summary>
        /// Code prestation bonus (neufs ou achat)
        /// </summary>
        public const string ECOTAXE_BONUS_COD_PRESTA = "TE00006-22";

        #endregion

        #region Références d'application des différentes natures de taux de delta

        /// <summary>
        /// Référence d'application des Références Protégées Format Habilitation
        /// </summary>
        public const string TAUX_DELTA_POLPRIX = "TRP";

        /// <summary>
        /// Référence d'application des Références Protégées Format Habilitation
        /// </summary>
        public const string TAUX_DELTA_MARCHE = "TRM";

        /// <summary>
        /// Référence d'application des Références Protégées Format Habilitation
        /// </summary>
        public const string TAUX_REF_INTERNE = "TRI";

        #endregion

        #region Référence Politique\Prix

        /// <summary>
        /// Politique Prix Standard
        /// </summary>
        public const int POLPRIX_STANDARD = 1;

        /// <summary>
        /// Politique Prix Promotion Locale
        /// </summary>
        public const int POLPRIX_PROMO_LOCALE = 2;

        /// <summary>
        /// Politique Prix Personnalisé (BO)
        /// </summary>
        public const int POLPRIX_PERSO = 3;

        /// <summary>
        /// Politique Prix Promotion Nationale
        /// </summary>
        public const int POLPRIX_PROMO_NATIONALE = 4;

        #endregion

        #region Allègement justificatif

        /// <summary>
        /// These values are identical to OUI_LONG and NON_LONG, so either pair matches the same
        /// stored text. They are uppercase, and a case-sensitive comparison would reject "Oui".
        /// </summary>
        public const string CODE_ALLEGEMENT_JUSTIFICATIF_OUI = "OUI";
        public const string CODE_ALLEGEMENT_JUSTIFICATIF_NON = "NON";

        #endregion

        #region Statuts dossier

        /// <summary>
        /// The file-status codes below are compared as plain strings, and each constant's name
        /// repeats its value, so a status is found by its code alone. A public const is copied into
        /// every assembly that uses it at compile time. If a value here changes, the assemblies
        /// that reference it must be rebuilt, or they keep comparing against the old code.
        /// </summary>
        public const string STATUT_T000 = "T000";
        public const string STATUT_T00A = "T00A";
        public const string STATUT_T00C = "T00C";
        public const string STATUT_T00D = "T00D";
        public const string STATUT_T00W = "T00W";
        public const string STATUT_T003 = "T003";
        public const string STATUT_T005 = "T005";
        public const string STATUT_T010 = "T010";
        public const string STATUT_T011 = "T011";
        public const string STATUT_T012 = "T012";
        public const string STATUT_T020 = "T020";
        public const string STATUT_T021 = "T021";
        public const string STATUT_T022 = "T022";
        public const string STATUT_T025 = "T025";
        public const string STATUT_T180 = "T180";
        public const string STATUT_T200 = "T200";
        public const string STATUT_T800 = "T800";
        public const string STATUT_T900 = "T900";
        public const string STATUT_T910 = "T910";
        public const string STATUT_T920 = "T920";
        public const string STATUT_T930 = "T930";
        public const string STATUT_A000 = "A000";
        public const string STATUT_A003 = "A003";
        public const string STATUT_A005 = "A005";
        public const string STATUT_A010 = "A010";
        public const string STATUT_A011 = "A011";
        public const string STATUT_A012 = "A012";
        public const string STATUT_A013 = "A013";
        public const string STATUT_A020 = "A020";
        public const string STATUT_A021 = "A021";
        public const string STATUT_A025 = "A025";
        public const string STATUT_A085 = "A085";
        public const string STATUT_A200 = "A200";
        public const string STATUT_A210 = "A210";
        public const string STATUT_A211 = "A211";
        public const string STATUT_A230 = "A230";
        public const string STATUT_A250 = "A250";
        public const string STATUT_A291 = "A291";
        public const string STATUT_A300 = "A300";
        public const string STATUT_A301 = "A301";
        public const string STATUT_A302 = "A302";
        public const string STATUT_A310 = "A310";
        public const string STATUT_A320 = "A320";
        public const string STATUT_A321 = "A321";
        public const string STATUT_A322 = "A322";
        public const string STATUT_A340 = "A340";
        public const string STATUT_A360 = "A360";
        public const string STATUT_A400 = "A400";
        public const string STATUT_A800 = "A800";
        public const string STATUT_A805 = "A805";
        public const string STATUT_A890 = "A890";
        public const string STATUT_A900 = "A900";
        public const string STATUT_A910 = "A910";
        public const string STATUT_A911 = "A911";
        public const string STATUT_A920 = "A920";
        public const string STATUT_A940 = "A940";
        public const string STATUT_A980 = "A980";
        public const string STATUT_A990 = "A990";
        public const string STATUT_R001 = "R001";
        public const string STATUT_R101 = "R101";
        public const string STATUT_F900 = "F900";
        public const string STATUT_F901 = "F901";
        public const string STATUT_F902 = "F902";

        /// <summary>
        /// Libellé du statut T00A
        /// </summary>
        public const string STATUT_T00A_LIBELLE = "En cours agence";

        #endregion

        #region Types de règle d'arbitrage

        /// <summary>
        /// Arbitration rule types run from 1 to 12 with no gap. Zero is not a rule type, so an
        /// unset int matches none of them.
        /// </summary>
        public const int TypeRegleArbitrage_GarantiConstruct = 1;
        public const int TypeRegleArbitrage_Duree_Financ = 2;
        public const int TypeRegleArbitrage_PourcentageApport = 3;
        public const int TypeRegleArbitrage_KilometrageAnnuel = 4;
        public const int TypeRegleArbitrage_AgeDuBienAFinancer = 5;
        public const int TypeRegleArbitrage_UsageDuBien = 6;
        public const int TypeRegleArbitrage_ProduitCommercial = 7;
        public const int TypeRegleArbitrage_ExclusionMarque = 8;
        public const int TypeRegleArbitrage_ExclusionCodeAPE = 9;
        public const int TypeRegleArbitrage_SegmentDuBienMIREREX = 10;
        public const int TypeRegleArbitrage_SegmentDuBienPRS = 11;
        public const int TypeRegleArbitrage_Gamme = 12;

        #endregion

        /// <summary>
        /// Condition de prestation sur la société de gestion
        /// </summary>
        public const string ConditionPrestationSocieteGestion = "COD_SOCIETEGESTION";

        #region Types de frais

        /// <summary>
        /// The four-letter ISE fee codes pair with the longer codes below by meaning: CGRI with
        /// CARTEGRISE, PLEI with CARBURANT, and FDIV with AUTRE. The two malus codes have no long
        /// form here.
        /// </summary>
        public const string CODE_TYPE_FRAIS_ISE_MALUS = "MALU";
        public const string CODE_TYPE_FRAIS_ISE_SUPERMALUS = "MALS";
        public const string CODE_TYPE_FRAIS_ISE_NONTAXE_CARTEGRISE = "CGRI";
        public const string CODE_TYPE_FRAIS_ISE_NONTAXE_CARBURANT = "PLEI";
        public const string CODE_TYPE_FRAIS_ISE_NONTAXE_AUTRE = "FDIV";
        public const string CODE_TYPE_FRAIS_NONTAXE_CARTEGRISE = "CARTEGRISE";
        public const string CODE_TYPE_FRAIS_NONTAXE_CARBURANT = "CARBURANT";
        public const string CODE_TYPE_FRAIS_NONTAXE_AUTRE = "AUTRE";

        #endregion

        #region Provenance

        /// <summary>
        /// Origin codes are four letters, all starting with OT. The test dealership code OTVT is
        /// distinct from OTEV.
        /// </summary>
        public const string CODE_PROVENANCE_AGENCE = "OTEA";
        public const string CODE_PROVENANCE_CONCESSION = "OTEV";
        public const string CODE_PROVENANCE_CONCESSION_TEST = "OTVT";
        public const string CODE_PROVENANCE_WEB = "OTEW";
        public const string CODE_PROVENANCE_WEB_VENDEUR = "OTWV";

        #endregion

        #region Code Marque du bien

        /// <summary>
        /// Marque bien des Politiques Prix des véhicules Ekip
        /// </summary>
        public const string MARQUE_BIEN_EKIP_DS = "DSS";

        /// <summary>
        /// Marque bien des Politiques Prix des véhicules Vivafi
        /// </summary>
        public const string MARQUE_BIEN_VIVAFI_DS = "DS";

        #endregion

        #region Package

        /// <summary>
        /// Package lines are either a header "T" or a detail "D".
        /// </summary>
        public const string TYPE_PACKAGE_TETE = "T";
        public const string TYPE_PACKAGE_DETAIL = "D";

        #endregion

        #region Code d'utilisation des Politiques Prix

        /// <summary>
        /// Toutesles utilisations
        /// </summary>
        public const string UTILISATION_TOUS = null;
        /// <summary>
        /// Référentiel interne : n'est plus utilise
        /// </summary>
        public const string UTILISATION_INTERNE = "INT";
        /// <summary>
        /// Porte prix (front end) : on utilise ce code d'utilisation pour les PP
        /// </summary>
        public const string UTILISATION_EXTERNE = "EXT";

        #endregion

        #region Code Statut

        /// <summary>
        /// Statut d'un PP lors de sa creation
        /// </summary>
        public const string POLPRIX_STATUT_CREATION = "CREA";
        /// <summary>
        /// Statut d'un PP qui est ok pour une mise en production
        /// </summary>
        public const string POLPRIX_STATUT_OKMISEENPROD = "OKPROD";
        /// <summary>
        /// Statut d'un PP qui a été mis en production
        /// </summary>
        public const string POLPRIX_STATUT_ENPROD = "PROD";

        #endregion

        /// <summary>
        /// Compte du moteur agence, complet ou consultation
        /// </summary>
        public const string COMPTE_AGENCE = "A";

        /// <summary>
        /// Compte du moteur concession, complet ou consultation
        /// </summary>
        public const string COMPTE_CONCESSION = "C";

        /// <summary>
        /// Compte du moteur apporteur multi
        /// </summary>
        public const string COMPTE_APPORTEURMULTI = "R";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Produit Financier dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_PRODUIT_FINANCIER = "1";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Type de Tarification dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_TYPE_TARIFICATION = "2";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Durée du Financement dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_DUREE__FINANCEMENT = "3";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Age du Bien dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_AGE_BIEN = "4";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Niveau de Prix du Bien dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_NIVEAU_PRIX = "5";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Usage du Bien dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_USAGE_BIEN = "6";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Cylindree Moto dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_CYLINDREE_MOTO = "7";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Prix d'Achat TTC dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_PRIX_ACHAT_TTC = "8";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Prix d'Achat HT dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_PRIX_ACHAT_HT = "9";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Valeur Prétée TTC dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_VALEUR_PRETEE_TTC = "10";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Pourcentage Apport dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_POURCENTAGE_APPORT = "12";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Montant Apport dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_MONTANT_APPORT = "13";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Nature Bien dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_NATURE_BIEN = "14";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Pourcentage Prix Achat dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_POURCENTAGE_VALEUR_RACHAT_PRIX_ACHAT = "17";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Type Enérgie dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_TYPE_ENERGIE = "18";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Puissance Fiscale dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_PUISSANCE_FISCALE = "19";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Véhicule Immatriculable dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_VÉHICULE_IMMATRICULABLE = "22";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Taux CO2 selon type véhicule dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_TAUX_CO2 = "23";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Kilométrage véhicule dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_KILOMETRAGE_VEHICULE = "24";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Type Client dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_TYPE_CLIENT = "25";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Age societe dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_AGE_SOCIETE = "26";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Durée Financement / Age bien dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_DUREE_FINANCEMENT_AGE_BIEN = "27";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère type d'engagement si compte FL dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_TYPE_ENGAGEMENT_REPRISE = "28";

        /// <summary>
        /// Type de critère delta en rapport avec la table occurence
        /// Critère Produit Commercial dans les référénces protégées format habilitation tab_habilitrefpro
        /// </summary>
        public const string TYPECRITEREDELTA_PRODUIT_COMMERCIAL = "29";

        /// <summary>
        /// Code de type d'énergie Autre
        /// </summary>
        public const string BIEN_ENERGIE_AUTRE = "AUT";

        /// <summary>
        /// Code de type d'énergie Electrique
        /// </summary>
        public const string BIEN_ENERGIE_ELECTRIQUE = "ELE";

        /// <summary>
        /// Code de type d'énergie Essence
        /// </summary>
        public const string BIEN_ENERGIE_ESSENCE = "ESS";

        /// <summary>
        /// Code de type d'énergie FlexFuel
        /// </summary>
        public const string BIEN_ENERGIE_FLEXFUEL = "FLX";

        /// <summary>
        /// Code de type d'énergie GPL
        /// </summary>
        public const string BIEN_ENERGIE_GPL = "GPL";

        /// <summary>
        /// Code de type d'énergie Gazole
        /// </summary>
        public const string BIEN_ENERGIE_GAZOLE = "GSL";

        /// <summary>
        /// Code de type d'énergie Hybride Diesel
        /// </summary>
        public const string BIEN_ENERGIE_HYBRIDE_DIESEL = "HYD";

        /// <summary>
        /// Code de type d'énergie Hybride Essence
        /// </summary>
        public const string BIEN_ENERGIE_HYBRIDE_ESSENCE = "HYS";

        /// <summary>
        /// Code de type d'énergie Hybride Essence Rechargeable
        /// </summary>
        public const string BIEN_ENERGIE_HYBRIDE_ESSENCE_RECHARGEABLE = "HER";

        /// <summary>
        /// Code de type d'énergie Hybride Diesel Rechargeable
        /// </summary>
        public const string BIEN_ENERGIE_HYBRIDE_DIESEL_RECHARGEABLE = "HDR";

        /// <summary>
        /// Code du type de client Entreprise
        /// </summary>
        public const string TYPE_CLIENT_ENTREPRISE = "ENT";

        /// <summary>
        /// Code du type de client Particulier
        /// </summary>
        public const string TYPE_CLIENT_PARTICULIER = "PART";

        /// <summary>
        /// Code du type de client PPNS
        /// </summary>
        public const string TYPE_CLIENT_PPNS = "PPNS";

        /// <summary>
        /// Code du flux de simulation Offre
        /// </summary>
        public const string TYPE_FLUX_OFFRE = "OFFRE";

        /// <summary>
        /// Code du flux de simulation Devis
        /// </summary>
        public const string TYPE_FLUX_DEVIS = "DEVIS";

        /// <summary>
        /// Code du flux de simulation Porte Prix
        /// </summary>
        public const string TYPE_FLUX_PORTEPRIX = "PORTEPRIX";

        /// <summary>
        /// Flow code for the financing accord. Its value repeats the suffix of the constant name.
        /// </summary>
        public const string TYPE_FLUX_ACCORDFINANCEMENT = "ACCORDFINANCEMENT";

        /// <summary>
        /// Code du flux de simulation Devis PFP
        /// </summary>
        public const string TYPE_FLUX_DEVISPFP = "DEVISPFP";

        /// <summary>
        /// Code du flux de simulation Mandat
        /// </summary>
        public const string TYPE_FLUX_MANDAT = "MANDAT";

        /// <summary>
        /// Code du flux de simulation Fiche Decision
        /// </summary>
        public const string TYPE_FLUX_FICHEDECISION = "FICHEDECISION";

        /// <summary>
        /// Code du role client
        /// </summary>
        public const string ROLE_CLIENT = "CLIE";

        /// <summary>
        /// Code du role co emprunteur
        /// </summary>
        public const string ROLE_COEMPRUNTEUR = "COEM";

        /// <summary>
        /// Code du role caution
        /// </summary>
        public const string ROLE_CAUTION = "CAUT";

        /// <summary>
        /// Code du role porteur choisi
        /// </summary>
        public const string ROLE_PCLIENT = "PCLI";

        /// <summary>
        /// Code du role porteur pas
        /// </summary>
        public const string ROLE_PPAS = "PPAS";

        /// <summary>
        /// Code de l'etat démat TSS AfficherMenu/DemarrerEditiqueXML
        /// </summary>
        public const string DEMAT_ETAT_DEMARRER_OK = "BEGIN_OK";

        /// <summary>
        /// Code role client Ksi
        /// </summary>
        public const string KSL_CODE_ROLE_CLIENT = "CLIE";

        /// <summary>
        /// Code role co emprunteur Ksi
        /// </summary>
        public const string KSL_CODE_ROLE_COEMPRUNTEUR = "COEM";

        /// <summary>
        /// Code de l'evenement dossier "Degel"
        /// </summary>
        public const string EVENEMENT_EA001 = "EA001";

        /// <summary>
        /// Code de l'evenement dossier "Douteux"
        /// </summary>
        public const string EVENEMENT_EA002 = "EA002";

        /// <summary>
        /// Code de l'evenement dossier "Contentieux"
        /// </summary>
        public const string EVENEMENT_EA003 = "EA003";

        /// <summary>
        /// Code de l'evenement dossier "Impaye"
        /// </summary>
        public const string EVENEMENT_EA004 = "EA004";

        /// <summary>
        /// Code de l'evenement dossier "Forclusion"
        /// </summary>
        public const string EVENEMENT_EA005 = "EA005";

        /// <summary>
        /// Code de l'evenement dossier "Forcage nominatif"
        /// </summary>
        public const string EVENEMENT_EA006 = "EA006";

        /// <summary>
        /// Code de l'evenement dossier "Acceptation"
        /// </summary>
        public const string EVENEMENT_EA007 = "EA007";

        /// <summary>
        /// Code de l'evenement dossier "Premiere acceptation"
        /// </summary>
        public const string EVENEMENT_EA008 = "EA008";

        /// <summary>
        /// Code de l'evenement dossier "Refus"
        /// </summary>
        public const string EVENEMENT_EA009 = "EA009";

        /// <summary>
        /// Code de l'evenement dossier "Sans suite"
        /// </summary>
        public const string EVENEMENT_EA010 = "EA010";

        /// <summary>
        /// Code de l'evenement dossier "Attente pièce"
        /// </summary>
        public const string EVENEMENT_EA011 = "EA011";

        /// <summary>
        /// Code de l'evenement dossier "Forçage Duree"
        /// </summary>
        public const string EVENEMENT_EA012 = "EA012";

        /// <summary>
        /// Code de l'evenement dossier "Forçage Commercial"
        /// </summary>
        public const string EVENEMENT_EA013 = "EA013";

        /// <summary>
        /// Code de l'evenement dossier "Dévalorisation"
        /// </summary>
        public const string EVENEMENT_EA014 = "EA014";

        /// <summary>
        /// Code de l'evenement dossier "MAJ Garantie"
        /// </summary>
        public const string EVENEMENT_EA015 = "EA015";

        /// <summary>
        /// Code de l'evenement dossier "Pièces conditionnelles"
        /// </summary>
        public const string EVENEMENT_EA016 = "EA016";

        /// <summary>
        /// Code de l'evenement dossier "Forçage Viager"
        /// </summary>
        public const string EVENEMENT_EA017 = "EA017";

        /// <summary>
        /// Code de l'evenement dossier "Transfert Région"
        /// </summary>
        public const string EVENEMENT_EA018 = "EA018";

        /// <summary>
        /// Code de l'evenement dossier "Transfert Agence"
        /// </summary>
        public const string EVENEMENT_EA019 = "EA019";

        /// <summary>
        /// Code de l'evenement dossier "Transfert EMTS"
        /// </summary>
        public const string EVENEMENT_EA020 = "EA020";

        /// <summary>
        /// Code de l'evenement dossier "Timeout"
        /// </summary>
        public const string EVENEMENT_EA021 = "EA021";

        /// <summary>
        /// Code de l'evenement dossier "23H30 Refus"
        /// </summary>
        public const string EVENEMENT_EA022 = "EA022";

        /// <summary>
        /// Code de l'evenement dossier "MAJ Document"
        /// </summary>
        public const string EVENEMENT_EA023 = "EA023";

        /// <summary>
        /// Code de l'evenement dossier "Enquete Ignorancier"
        /// </summary>
        public const string EVENEMENT_EA025 = "EA025";

        /// <summary>
        /// Code de l'evenement dossier "MAJ Consultation"
        /// </summary>
        public const string EVENEMENT_EA024 = "EA024";

        /// <summary>
        /// Code de l'evenement dossier "Fit Risque"
        /// </summary>
        public const string EVENEMENT_EA026 = "EA026";

        /// <summary>
        /// Code de l'evenement "MAJ validation avenant"
        /// </summary>
        public const string EVENEMENT_EA027 = "EA027";

        /// <summary>
        /// "Code de l'evenement "MAJ Montant frais de dossier""
        /// </summary>
        public const string EVENEMENT_EA028 = "EA028";

        /// <summary>
        /// Event codes with no label here. Each value repeats its constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA029 = "EA029";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA030 = "EA030";

        /// <summary>
        /// "Code de l'evenement "Forçage fit risque manuel""
        /// </summary>
        public const string EVENEMENT_EA031 = "EA031";

        /// <summary>
        /// Event codes EA032 to EA035 follow the same naming pattern as the others.
        /// </summary>
        public const string EVENEMENT_EA032 = "EA032";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA033 = "EA033";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA034 = "EA034";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA035 = "EA035";

        /// <summary>
        /// "Code de l'evenement "Affectation Production""
        /// </summary>
        public const string EVENEMENT_EA036 = "EA036";

        /// <summary>
        /// Event codes EA037 to EA044 continue the EA sequence without a gap.
        /// </summary>
        public const string EVENEMENT_EA037 = "EA037";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA038 = "EA038";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA039 = "EA039";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA040 = "EA040";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA041 = "EA041";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA042 = "EA042";

        /// <summary>
        /// Event code; its value repeats the constant's suffix.
        /// </summary>
        public const string EVENEMENT_EA043 = "EA043";

        /// <summary>
        /// Last event code of the EA series.
        /// </summary>
        public const string EVENEMENT_EA044 = "EA044";

        /// <summary>
        /// Code de l'evenement task "Forçage"
        /// </summary>
        public const string EVENEMENT_ET001 = "ET001";

        /// <summary>
        /// Code de l'evenement task "Refus"
        /// </summary>
        public const string EVENEMENT_ET002 = "ET002";

        /// <summary>
        /// Code de l'evenement task "Attente pièce"
        /// </summary>
        public const string EVENEMENT_ET003 = "ET003";

        /// <summary>
        /// Code de l'evenement task "Acceptation"
        /// </summary>
        public const string EVENEMENT_ET004 = "ET004";

        /// <summary>
        /// Code de l'evenement task "Premiere acceptation"
        /// </summary>
        public const string EVENEMENT_ET005 = "ET005";

        /// <summary>
        /// Code de l'evenement task "Pieces conditionnelles"
        /// </summary>
        public const string EVENEMENT_ET006 = "ET006";

        /// <summary>
        /// Code de l'evenement task "Renonciation"
        /// </summary>
        public const string EVENEMENT_ET007 = "ET007";

        /// <summary>
        /// "Code de l'evenement task "Blanchiment""
        /// </summary>
        public const string EVENEMENT_ET008 = "ET008";

        /// <summary>
        /// "Code de l'evenement task "transfert autauto Ekip" "
        /// </summary>
        public const string EVENEMENT_ET009 = "ET009";

        /// <summary>
        /// Kinds of supporting-document request: standard, simplified or pre-allocation. Each is a
        /// three-letter code.
        /// </summary>
        public const string DEMANDE_JUSTIFICATIF_STANDARD = "STA";

        /// <summary>
        /// Simplified request.
        /// </summary>
        public const string DEMANDE_JUSTIFICATIF_SIMPLIFIEE = "SIM";

        /// <summary>
        /// Pre-allocation request.
        /// </summary>
        public const string DEMANDE_JUSTIFICATIF_PREATTRIBUTION = "PRE";

        /// <summary>
        /// Code de la marque commercial CDC
        /// </summary>
        public const string MARQUE_COMMERCIALE_CDC = "CDC";

        /// <summary>
        /// Code de la marque commercial TMP
        /// </summary>
        public const string MARQUE_COMMERCIALE_TMP = "TMP";

        /// <summary>
        /// Code de la marque commercial Fl
        /// </summary>
        public const string MARQUE_COMMERCIALE_FL = "FL";

        /// <summary>
        /// Code Societe Gestion TEP
        /// </summary>
        public const string SOCIETE_GESTION_TEP = "TEP";

        /// <summary>
        /// Code Societe Gestion Mirerex
        /// </summary>
        public const string SOCIETE_GESTION_MIREREX = "MIREREX";

        /// <summary>
        /// Code Societe a Gestion Sef
        /// </summary>
        public const string SOCIETE_GESTION_SEF = "SEF";

        /// <summary>
        /// "Code Societe de gestion Prestimo (proprietaire si vendeur RRA)
        /// </summary>
        public const string SOCIETE_GESTION_PRS = "PRS";

        /// <summary>
        /// Code Societe Gestion CIC Maroc
        /// </summary>
        public const string SOCIETE_GESTION_CGM = "CGM";

        /// <summary>
        /// Profil de financement Lineaire
        /// </summary>
        public const string PROFIL_FINANCEMENT_LINEAIRE = "Linéaire";

        /// <summary>
        /// Profil de financement Extended
        /// </summary>
        public const string PROFIL_FINANCEMENT_PROGRESSIF = "Progressif";

        /// <summary>
        /// Profil de financement Degressif
        /// </summary>
        public const string PROFIL_FINANCEMENT_DEGRESSIF = "Dégressif";

        /// <summary>
        /// Code de Reseau 1SG
        /// </summary>
        public const string CODE_RESEAU_1SG = "1SG";

        /// <summary>
        /// Code de Reseau MSU
        /// </summary>
        public const string CODE_RESEAU_MSU = "MSU";

        /// <summary>
        /// Code de Reseau MIF
        /// </summary>
        public const string CODE_RESEAU_MIF = "MIF";

        /// <summary>
        /// Code de Reseau POF
        /// </summary>
        public const string CODE_RESEAU_POF = "POF";

        /// <summary>
        /// Code de Reseau VAF
        /// </summary>
        public const string CODE_RESEAU_VAF = "VAF";

        /// <summary>
        /// Code de Reseau PRS
        /// </summary>
        public const string CODE_RESEAU_PRS = "PRS";

        /// <summary>
        /// Code de Reseau 1CN
        /// </summary>
        public const string CODE_RESEAU_1CN = "1CN";
		
		/// <summary>
        /// Code de Reseau HES
        /// </summary>
        public const string CODE_RESEAU_HESS = "HES";

        /// <summary>
        /// Code rachat MIREREX 
        /// </summary>
        public const string RACHETEUR_MIREREX = "RCGL";

        /// <summary>
        /// Code rachat CGM
        /// </summary>
        public const string RACHETEUR_CGM = "RCGM";

        /// <summary>
        /// Code rachat Sefia
        /// </summary>
        public const string RACHETEUR_SEFIA = "RSEF";

        /// <summary>
        /// "Code rachat PFP
        /// </summary>
        public const string RACHETEUR_PFP = "T000067723";

        /// <summary>
        /// PORTEX : Code reseau PRIBENIA (distributeur d'affaires)
        /// </summary>
        public const string CODE_RESEAU_PRIBENIA = "*AU";

        /// <summary>
        /// Code de Reseau Hyundai CF
        /// </summary>
        public const string CODE_RESEAU_HYUNDAI = "HCF";

        /// <summary>
        /// Code du réseau Kia Sefia
        /// </summary>
        public const string CODE_RESEAU_KIA_SEFIA = "KCF";

        /// <summary>
        /// Statut mandat meta
        /// </summary>
        public const string STATUTMANDAT_METU = "METU";

        /// <summary>
        /// Statut mandat expire
        /// </summary>
        public const string STATUTMANDAT_MEXP = "MEXP";

        /// <summary>
        /// Statut mandat reserve
        /// </summary>
        public const string STATUTMANDAT_MRES = "MRES";

        /// <summary>
        /// Statut mandat annule
        /// </summary>
        public const string STATUTMANDAT_MANN = "MANN";

        #region Précommission Web

        /// <summary>
        /// Code de l'état correspondant au blocage d'une PréCo web en cas d'erreur
        /// </summary>
        public const int CODE_PRECO_WEB_ERREUR = 0;

        /// <summary>
        /// Code de l'état correspondant à une incohérence en déblocage
        /// </summary>
        public const int CODE_PRECO_WEB_ROUGE = 1;

        /// <summary>
        /// Code de l'état correspondant au Déblocage soumis à condition
        /// </summary>
        public const int CODE_PRECO_WEB_ORANGE = 2;

        /// <summary>
        /// Code de l'état correspondant au Déblocage OK
        /// </summary>
        public const int CODE_PRECO_WEB_VERT = 3;

        #endregion

        #region Transfert Auto Ekip

        /// <summary>
        /// Nombre de jours de prolongation de l'export EKIP sans rien donner/ Forcer
        /// en soumis à condition avant le transfert AUTO
        /// </summary>
        public const int NOMBRE_JOURS_PROLONGATION_TRANSFERT_AUTO_EKIP = 90;
        /// <summary>
        /// First reminder delay of the automatic transfer. It is paired by name with
        /// ALERTE_DATE_PREMIERE_RELANCE_TRANSFERT_AUTO_EKIP. It is larger than the second delay
        /// below (15 against 7), so the two reminders stay in order only while that holds.
        /// </summary>
        public const int DELAI_PRE_RELANCE = 15;
        /// <summary>
        /// Second reminder delay, paired by name with
        /// ALERTE_DATE_SECONDE_RELANCE_TRANSFERT_AUTO_EKIP. It is kept in the same unit as the
        /// first delay.
        /// </summary>
        public const int DELAI_SEC_RELANCE = 7;
        /// <summary>
        /// E-mail type key for the transfer reminders. It belongs with the other e-mail type keys,
        /// although it sits in this region.
        /// </summary>
        public const string EMAIL_TYPE_RELANCE_EKIP = "RELANCE_EKIP";
		#endregion

        #region Crédit CDB

        /// <summary>
        /// ADP
        /// </summary>
        public const string ASSURANCE_DE_PERSONNE = "ADP";

        /// <summary>
        /// ADP à demi-tarif
        /// </summary>
        public const string ASSURANCE_DE_PERSONNE_DEMI_TARIF = "DUO";

        #endregion

        #region Demat+

        /// <summary>
        /// Alert type keys for the three accord fax comments. They share the TXT_COMMENTAIRE_FAX
        /// prefix and differ only by the final digit 1 to 3. The longest alert and e-mail keys in
        /// this file are exactly 20 characters, and none is longer, so new keys should stay within
        /// that length to match.
        /// </summary>
        public const string ALERTE_TYPE_COMMENTAIRE_PREMIER_FAX_ACCORD = "TXT_COMMENTAIRE_FAX1";
        public const string ALERTE_TYPE_COMMENTAIRE_SECOND_FAX_ACCORD = "TXT_COMMENTAIRE_FAX2";
        public const string ALERTE_TYPE_COMMENTAIRE_TROISIEME_FAX_ACCORD = "TXT_COMMENTAIRE_FAX3";

        /// <summary>
        /// The keys of the new-item flags begin with FLG_NV_. They differ only by the suffix DOC,
        /// COM_AG, COM_CO or COM_CL, which tells agency, dealership and client comments apart.
        /// </summary>
        public const string ALERTE_TYPE_NOUVEAU_DOCUMENT_DEPOSE = "FLG_NV_DOC";
        public const string ALERTE_TYPE_NOUVEAU_COMMENTAIRE_AGENCE = "FLG_NV_COM_AG";
        public const string ALERTE_TYPE_NOUVEAU_COMMENTAIRE_CONCESSION = "FLG_NV_COM_CO";
        public const string ALERTE_TYPE_NOUVEAU_COMMENTAIRE_CLIENT = "FLG_NV_COM_CL";

        /// <summary>
        /// Flags for the completeness of document submission. Each key is distinct, and a key must
        /// not be reused for another flag.
        /// </summary>
        public const string ALERTE_TYPE_DEMAT_DEFINIT_AUTOMATIQUEMENT = "FLG_DEMAT_AUTO";
        public const string ALERTE_TYPE_DEMAT_DOSSIER_COMPLET = "FLG_DOC_COMPLET";
        public const string ALERTE_TYPE_DEMAT_DOSSIER_JUSTIFS_COMPLET = "FLG_DOS_JUSTIFS_COMP";
        public const string ALERTE_TYPE_DEMAT_JUSTIFS_IDENTITIE_REVENU_COMPLETS = "FLG_JUST_ID_REV_COMP";

        public const string ALERTE_TYPE_DEMAT_DOSSIER_CLIENT_COMPLET = "FLG_DOC_CLI_COMP";

        /// <summary>
        /// List flag and deposit flag. FLG_LISTE_DOC and FLG_DOC_DEPOSE are separate keys, even
        /// though they concern the same documents.
        /// </summary>
        public const string ALERTE_TYPE_LISTE_DOC_SPIE_GENEREE = "FLG_LISTE_DOC";
        public const string ALERTE_TYPE_AU_MOINS_UN_DOCUMENT_DEPOSE = "FLG_DOC_DEPOSE";

        /// <summary>
        /// A single text key holds the archiving status. The STATUT_ARCHIVAGE_* integers further
        /// down are a separate set of codes.
        /// </summary>
        public const string ALERTE_TYPE_STATUT_ARCHIVAGE = "TXT_ARCHI_STATUT";

        /// <summary>
        /// Pledge keys mix TXT_ and FLG_ prefixes within one group. The prefix is part of the
        /// stored key, so it has to be kept exactly when the key is matched.
        /// </summary>
        public const string ALERTE_TYPE_PRECO_GAGE = "TXT_GAGE_PRECO";
        public const string ALERTE_TYPE_INTENTION_GARANTIR = "FLG_GAGE_INTENTION";
        public const string ALERTE_TYPE_GAGE_PRIS = "FLG_GAGE_PRIS";
        public const string ALERTE_TYPE_ERREUR_GAGE = "TXT_GAGE_ERREUR";

        /// <summary>
        /// Key for an error raised by the risk study.
        /// </summary>
        public const string ALERTE_TYPE_ERREUR_ETUDE_RISQUE = "FLG_RIS_ETU_ERREUR";

        /// <summary>
        /// Client demat keys use the FLG_DMT_CLI_ prefix, and the SE eligibility key uses FLG_SE_.
        /// </summary>
        public const string ALERTE_TYPE_DEMAT_CLIENT_ESPACE_DEPOT_OUVERT = "FLG_DMT_CLI_ESP";
        public const string ALERTE_TYPE_DEMAT_CLIENT_ELIGIBLITE = "FLG_DMT_CLI_ELI";
        public const string ALERTE_TYPE_ELIGIBLITE_SE = "FLG_SE_ELI";

        /// <summary>
        /// These two keys are abbreviated to stay within 20 characters: "FLG_DMT_EDC_AEO_AMUF" is
        /// 20 long. Spelling them out in full would give a different key.
        /// </summary>
        public const string ALERTE_TYPE_DEMAT_ESPACE_DEPOT_A_ETE_OUVERT_CLIENT_AU_MOINS_UNE_FOIS = "FLG_DMT_EDC_AEO_AMUF";
        public const string ALERTE_TYPE_DEMAT_DATE_PREMIERE_OUVERTURE_ESPACE_DEPOT_CLIENT = "DAT_DMT_DPO_EDC";

        /// <summary>
        /// Both values are abbreviations of the constant names. The second one,
        /// "TXT_DMT_NO_THEREFORE", is exactly 20 characters.
        /// </summary>
        public const string ALERTE_TYPE_DEMAT_AFFAIRE_RELANCEE_SUITE_SANS_DEPOT_DOCUMENTS_CLIENT = "FLG_DMT_AR_SDD_EDC";
        public const string ALERTE_TYPE_DEMAT_NO_THEREFORE_TARIFICATION = "TXT_DMT_NO_THEREFORE";

        /// <summary>
        /// Keys for the various dossier attributes. The prefixes FLG_, TXT_ and DAT_ appear here
        /// side by side.
        /// </summary>
        public const string ALERTE_TYPE_OFFRE_FLEX = "FLG_OFFRE_FLEX";
        public const string ALERTE_TYPE_RENOUVELANT_PREMIUM = "FLG_RVL_PREMIUM";
        public const string ALERTE_TYPE_RENOUVELANT_PREMIUM_CO = "FLG_RVL_PREMIUM_CO";
        public const string ALERTE_TYPE_LIEN_ETAB_FIN = "FLG_LIEN_ETAB_FIN";
        public const string ALERTE_TYPE_NOM_ETAB_FIN_AVEC_LIENCAPITALISTIQUE = "TXT_LIEN_ETAB_FIN";
        public const string ALERTE_TYPE_CA_ETAB_FIN = "FLG_CA_ETAB_FIN";
        public const string ALERTE_TYPE_NOM_ETAB_FIN_AVEC_CHIFFREAFFAIRE = "TXT_CA_ETAB_FIN";
        public const string ALERTE_TYPE_BYPASS_PREVAR = "FLG_PREVAR_BYPASS";
        public const string ALERTE_TYPE_VAD = "FLG_VAD";
        public const string ALERTE_TYPE_DCE = "FLG_SE_DCE";
        /// <summary>
        /// Lead correlation key. Its value is FLG_LEAD_ID, even though the constant name speaks of
        /// an identifier.
        /// </summary>
        public const string ALERTE_TYPE_IDENTIFIANT_CORRELATION_LEAD_ASSOCIE = "FLG_LEAD_ID";
        /// <summary>
        /// DAT_-prefixed keys for the payment request and the production assignment. They are
        /// related to EMAIL_TYPE_DEMANDE_PAIEMENT and EVENEMENT_EA036 by name only.
        /// </summary>
        public const string ALERTE_TYPE_DATE_DEMANDE_DE_PAIEMENT_ENVOYEE = "DAT_DEMAND_PAIEMENT";
        public const string ALERTE_TYPE_DATE_DEM_AFFECTATION_PRODUCTION = "DAT_DEM_AFFECTATION";

        /// <summary>
        /// Alert keys for the two reminder dates and the reminder flag of the automatic transfer.
        /// They are paired with DELAI_PRE_RELANCE and DELAI_SEC_RELANCE.
        /// </summary>
        public const string ALERTE_DATE_PREMIERE_RELANCE_TRANSFERT_AUTO_EKIP = "DATE_PRE_RELANCE";
        public const string ALERTE_DATE_SECONDE_RELANCE_TRANSFERT_AUTO_EKIP = "DATE_SEC_RELANCE";
        public const string ALERTE_TYPE_RELANCE_TRANSFERT_AUTO_EKIP = "FLG_REL_TRANS_EKIP";

        /// <summary>
        /// Online electronic-signature keys all begin with FLG_SE_ or TXT_SE_. DA_CLIE and DA_COEM
        /// end with the same role codes as ROLE_CLIENT and ROLE_COEMPRUNTEUR.
        /// </summary>
        public const string ALERTE_TYPE_SE_LIGNE_LOUEURPRO = "FLG_SE_LOUEURPRO";
        public const string ALERTE_TYPE_SE_LIGNE_OPTIN_NOM = "FLG_SE_OPTIN_NOM";
        public const string ALERTE_TYPE_SE_LIGNE_OPTIN_PROT = "FLG_SE_OPTIN_PROT";
        public const string ALERTE_TYPE_SE_LIGNE_DA_CLIE = "FLG_SE_DA_CLIE";
        public const string ALERTE_TYPE_SE_LIGNE_DA_COEM = "FLG_SE_DA_COEM";
        public const string ALERTE_TYPE_SE_LIGNE_QUANTIEME = "TXT_SE_QUANTIEME";
        /// <summary>
        /// The SD_ keys form a series of flags with one suffix each. PREST is the only text key
        /// among them.
        /// </summary>
        public const string ALERTE_TYPE_SE_LIGNE_SD_FIN = "FLG_SE_SD_FIN";
        public const string ALERTE_TYPE_SE_LIGNE_SD_CRED = "FLG_SE_SD_CRED";
        public const string ALERTE_TYPE_SE_LIGNE_SD_CONN = "FLG_SE_SD_CONN";
        public const string ALERTE_TYPE_SE_LIGNE_SD_ECH = "FLG_SE_SD_ECH";
        public const string ALERTE_TYPE_SE_LIGNE_SD_PROP = "FLG_SE_SD_PROP";
        public const string ALERTE_TYPE_SE_LIGNE_SD_CONS = "FLG_SE_SD_CONS";
        public const string ALERTE_TYPE_SE_LIGNE_SD_REN = "FLG_SE_SD_REN";
        public const string ALERTE_TYPE_SE_LIGNE_SD_REV = "FLG_SE_SD_REV";
        public const string ALERTE_TYPE_SE_LIGNE_SD_PREST = "TXT_SE_SD_PREST";
        /// <summary>
        /// The last electronic-signature keys cover unblocking, the online path and invalidation.
        /// INV and INV_AUTO are distinct keys.
        /// </summary>
        public const string ALERTE_TYPE_SE_LIGNE_DEBLO_PI = "FLG_SE_DEBLO_PI";
        public const string ALERTE_TYPE_SE_LIGNE_PARCOURS = "FLG_SE_PARC_ENLIGNE";
        public const string ALERTE_TYPE_SE_PI_REFUSEE = "FLG_SE_PI_REFUSEE";
        public const string ALERTE_TYPE_SE_INVALIDEE = "FLG_SE_INV";
        public const string ALERTE_TYPE_SE_INVALIDEE_AUTO = "FLG_SE_INV_AUTO";
        /// <summary>
        /// White-label key. Its value is unrelated to the MARQUE_BLANCHE code "REL".
        /// </summary>
        public const string ALERTE_TYPE_MARQUE_BLANCHE = "TXT_MARQUE_BLANCHE";

        /// <summary>
        /// Login recorded for batch processing.
        /// </summary>
        public const string UTILISATEUR_BATCH = "BATCH";

        /// <summary>
        /// Technical user names. LOGIN_KSL_T3SE is the only one in lowercase, and a case-sensitive
        /// comparison would not match it against an uppercase value.
        /// </summary>
        public const string UTILISATEUR_SARC = "SARC";
        public const string UTILISATEUR_TELEFI4 = "TELEFI4";
        public const string LOGIN_KSL_T3SE = "telefi3se";

        /// <summary>
        /// Archiving states are numbered 1 to 5 with no gap. AUCUN is 1, so the default int value 0
        /// matches none of them.
        /// </summary>
        public const int STATUT_ARCHIVAGE_AUCUN = 1;
        public const int STATUT_ARCHIVAGE_ARCHIVE_OSCAR = 2;
        public const int STATUT_ARCHIVAGE_EN_COURS = 3;
        public const int STATUT_ARCHIVAGE_KO = 4;
        public const int STATUT_ARCHIVAGE_OK = 5;

        /// <summary>
        /// Valeur de l'environnement serveur INTEGRATION pour la dll des BO
        /// </summary>
        public const string ENVIRONNEMENT_SERVEUR_INTEGRATION = "INTEGRATION";
        /// <summary>
        /// Valeur de l'environnement serveur DYNAMIQUE pour la dll des BO
        /// </summary>
        public const string ENVIRONNEMENT_SERVEUR_DYNAMIQUE = "DYNAMIQUE";
        /// <summary>
        /// Valeur de l'environnement serveur RECETTE pour la dll des BO
        /// </summary>
        public const string ENVIRONNEMENT_SERVEUR_RECETTE = "RECETTE";
        /// <summary>
        /// Valeur de l'environnement serveur PRODUCTION pour la dll des BO
        /// </summary>
        public const string ENVIRONNEMENT_SERVEUR_PRODUCTION = "PRODUCTION";

        #endregion

        #region Email

        /// <summary>
        /// E-mail type keys for the client deposit space. They all start with GEDUPCLIENT_ and are
        /// abbreviated to stay within 20 characters.
        /// </summary>
        public const string EMAIL_TYPE_GEDUPCLIENT_ACCES_ESPACE_DEPOT = "GEDUPCLIENT_ACCES";
        public const string EMAIL_TYPE_GEDUPCLIENT_RELANCE = "GEDUPCLIENT_RELANCE";
        public const string EMAIL_TYPE_GEDUPCLIENT_ALERTE_VENDEUR = "GEDUPCLIENT_ALVEN";
        public const string EMAIL_TYPE_GEDUPCLIENT_DOSSIER_COMPLET = "GEDUPCLIENT_DOSCOP";
        /// <summary>
        /// Electronic-signature e-mail types start with SIGELEC_. "SIGELEC_UPDACC_ESPCL" reaches 20
        /// characters.
        /// </summary>
        public const string EMAIL_TYPE_SIGELEC_ACCES_ESPACE_CLIENT_DEMATPLUS = "SIGELEC_ACC_ESPCLI";
        public const string EMAIL_TYPE_SIGELEC_MAJ_ACCES_ESPACE_CLIENT_DEMATPLUS = "SIGELEC_UPDACC_ESPCL";
        public const string EMAIL_TYPE_SIGELEC_INTACC_ESPCL_DEMATPLUS = "SIGELEC_INTACC_ESPCL";
        public const string EMAIL_TYPE_SIGELEC_DELACC_ESPCL_DEMATPLUS = "SIGELEC_DELACC_ESPCL";
        public const string EMAIL_TYPE_SIGELEC_SIGELEC_QS = "SIGELEC_QS";
        public const string EMAIL_TYPE_SE_EXEMPLAIRE_VENDEUR = "SIGELEC_EXEMPL_VDR";


        /// <summary>
        /// E-mail types sent to the client, the seller and the adviser once a signature is made or
        /// invalidated.
        /// </summary>
        public const string EMAIL_TYPE_SIGELEC_ACCES_CLIENT = "SIGELEC_ACC_CLI";
        public const string EMAIL_TYPE_SE_INVALIDEE_VENDEUR = "SIGELEC_INV_VDR";
        public const string EMAIL_TYPE_NOTIF_LIEN_SE_CONSEILLER = "SIGELEC_NOTIF_CONSE";


        /// <summary>
        /// E-mail type for an agency transfer. Its value begins with TAR_, unlike the other keys.
        /// </summary>
        public const string EMAIL_TYPE_TRANSFERT_AGENCE = "TAR_TRANSFERT_AGENCE";

        /// <summary>
        /// E-mail type for a payment request.
        /// </summary>
        public const string EMAIL_TYPE_DEMANDE_PAIEMENT = "DEM_PAIEMENT";

        

        #endregion

        #region Tiers

        /// <summary>
        /// Third-party subtypes. The value "PART" is the same as TYPE_CLIENT_PARTICULIER, so a
        /// comparison against either constant gives the same result.
        /// </summary>
        public const string CODE_SOUS_TYPE_TIERS_PARTICULIER = "PART";
        public const string CODE_SOUS_TYPE_TIERS_ENTREPRISE_PRIVEE = "EPRI";
        public const string CODE_SOUS_TYPE_TIERS_ENTREPRISE_PUBLIQUE = "EPUB";
        public const string CODE_SOUS_TYPE_TIERS_ARTISAN = "ARTI";
        public const string CODE_SOUS_TYPE_TIERS_PROFESSION_LIBERALE = "LIBE";

        /// <summary>
        /// Types of relation between third parties, each a four-letter code.
        /// </summary>
        public const string TYPE_RELATION_TIERS_ASCENDANT = "ASCD";
        public const string TYPE_RELATION_TIERS_COLLATERAL = "COLL";
        public const string TYPE_RELATION_TIERS_CONCUBIN = "CONB";
        public const string TYPE_RELATION_TIERS_CONJOINT = "CONJ";
        public const string TYPE_RELATION_TIERS_DESCENDANT_S = "DESC";
        public const string TYPE_RELATION_TIERS_DIRIGEANT = "DIRI";
        public const string TYPE_RELATION_TIERS_GARANTIE_AUTONOME = "GARA";
        public const string TYPE_RELATION_TIERS_SOCIETAIRE = "SOCE";
        public const string TYPE_RELATION_TIERS_TIERCE_PERSONNE = "TIPE";

        #endregion

        #region Origine

        /// <summary>
        /// Code Origine Société Générale.
        /// </summary>
        public const string ORIGINE_PELDADEX = "SG";

        /// <summary>
        /// Code Origine FranceLease.
        /// </summary>
        public const string ORIGINE_FRANCELEASE = "FL";

        /// <summary>
        /// Code Origine AUTOSPHERE
        /// </summary>
        public const string ORIGINE_AUTOSPHERE = "AUTOSPHERE";

        /// <summary>
        /// Code Origine AUTOSPHERE FULL WEB
        /// </summary>
        public const string ORIGINE_AUTOSPHERE_FULL_WEB = "AUTOSPH_FW";

        /// <summary>
        /// Code Origine VIVACAR
        /// </summary>
        public const string ORIGINE_VIVACAR = "WVIVA";

        /// <summary>
        /// Code Origine VIVAFI
        /// </summary>
        public const string ORIGINE_VIVAFI = "WVIVAFI";

        /// <summary>
        /// Code Origine PLANETVO
        /// </summary>
        public const string ORIGINE_PLANETVO = "WPLANET";

        /// <summary>
        /// Code Origine CYSATIX
        /// </summary>
        public const string ORIGINE_CYSATIX = "CYSATIX";

        /// <summary>
        /// Code Origine EWIGO
        /// </summary>
        public const string ORIGINE_EWIGO = "EWIGO";

        /// <summary>
        /// Code Origine 0CLIC
        /// </summary>
        public const string ORIGINE_0CLIC = "0CLIC";

        /// <summary>
        /// Code Origine partenariat clients finaux plus.
        /// </summary>
        public const string ORIGINE_PFC = "PFC";

        /// <summary>
        /// Code Origine: Agence du CdN
        /// </summary>
        public const string ORIGINE_CDN_AGENCE = "CWBCN";

        /// <summary>
        /// Code Origine: WEB CdN
        /// </summary>
        public const string ORIGINE_CDN_WEB = "CATVNCDN";

        #endregion

        #region Campagne

        /// <summary>
        /// Campagne du client : DIRECT.
        /// </summary>
        public const string CAMPAGNE_DIRECT = "DIRECT";
        /// <summary>
        /// Campagne du client : APPORTEUR SG.
        /// </summary>
        public const string CAMPAGNE_APPORTEUR_SG = "APP-SG";
        /// <summary>
        /// Campagne du client : APPORTEUR DIVERS.
        /// </summary>
        public const string CAMPAGNE_APPORTEUR_DIVERS = "APP-DIV";

        #endregion

        /// <summary>
        /// Descriptif du type de campagne : PREEVALUE (générique)
        /// </summary>
        public const string DESCRIPTIF_CAMPAGNE_PREEVALUE = "PREEVALUE";

        /// <summary>
        /// Short code that goes with DESCRIPTIF_CAMPAGNE_PREEVALUE: "APRE" for "PREEVALUE".
        /// </summary>
        public const string DESCRIPTIF_CAMPAGNE_PREEVALUE_CODE = "APRE";

        /// <summary>
        /// Descriptif du type de campagne : SANS
        /// </summary>
        public const string DESCRIPTIF_CAMPAGNE_SANS = "SANS";

        /// <summary>
        /// Plage en mois autour du bien à rechercher dans ARGUS
        /// </summary>
        public const int BIEN_ARGUS_RECHERCHE_PLAGE_EN_MOIS = 12;

        /// <summary>
        /// Code de la marque du bien : TESLA (MOTORS)
        /// </summary>
        public const string BIEN_MARQUE_TESLA_CODE = "TLA";

        /// <summary>
        /// Code de la marque du bien : PORSCHE
        /// </summary>
        public const string BIEN_MARQUE_PORSCHE_CODE = "POR";

        #region Codes référentiels Ergo

        /// <summary>
        /// Code du service ergo CDA
        /// </summary>
        public const string SERVICE_CODE_AGENCE_COMMERCIALE_DIRECTE_ALTERNATIVE = "ACDA";

        /// <summary>
        /// Code du service ergo France Lease
        /// </summary>
        public const string SERVICE_CODE_AGENCE_FRANCE_LEASE = "ACFL";

        /// <summary>
        /// Code de la marque relais
        /// </summary>
        public const string MARQUE_BLANCHE = "REL";

        /// <summary>
        /// Code de prestation pour l'IDEAL
        /// </summary>
        public const string PRESTATION_IDEAL = "PK50";

        /// <summary>
        /// Brand code. It differs from the network code CODE_RESEAU_HYUNDAI ("HCF"), so brand and
        /// network must not be compared against each other.
        /// </summary>
        public const string CODE_MARQUE_HYUNDAI = "HYU";

        /// <summary>
        /// Brand code. It differs from the network code CODE_RESEAU_KIA_SEFIA ("KCF") and from the
        /// "KMF" key in MARQUES_PRIVILEGE.
        /// </summary>
        public const string CODE_MARQUE_KIA = "KIA";

        /// <summary>
        /// Brand label lookup, keyed by three-letter codes; the key "POF" has the same value as
        /// CODE_RESEAU_POF. The field is readonly, but that only fixes the reference: the
        /// dictionary's content is whatever the initializer puts in it. It uses the default
        /// case-sensitive string comparer, so "pof" does not match "POF". The indexer throws
        /// KeyNotFoundException for a code that is not listed, while TryGetValue returns false for
        /// it. A duplicate key in this initializer would throw when the class is first initialized.
        /// </summary>
        public static readonly IDictionary<string, string> MARQUES_PRIVILEGE = new Dictionary<string, string>{
            { "POF","Porche"},
            { "BUG","BUGATTI" },
            { "BFS","BENTLEY" },
            { "KMF","Kia" },
            { "LFS","LAMBORGHINI"}
        };

        #endregion

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_APPORT = 7;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_DOMICILE = 4;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_EMPLOI_REVENUS = 5;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_IDENTITE = 3;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_INFO_VEHICULE = 8;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_RELEVE_COMPTE = 6;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_RIB = 2;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_ETUDES_DECISION = 9;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_ACCORD_FINANCEMENT = 9;

        /// <summary>
        /// ID du service pour les spies vides
        /// </summary>
        public const int SPIE_CATEGORIE_PIECES_CONTRACTUELLES = 1;

        /// <summary>
        /// Droit APPORTEUR
        /// </summary>
        public const string TYPE_DROIT_APPORTEUR = "FCTAPPORTEUR";

        #region Statut pièce SPIE

        /// <summary>
        /// Statut pièce EN_ATTENTE
        /// </summary>
        public const string STATUT_PIECE_EN_ATTENTE = "EN_ATTENTE";

        /// <summary>
        /// Statut pièce ILLISIBLE
        /// </summary>
        public const string STATUT_PIECE_ILLISIBLE = "ILLISIBLE";

        /// <summary>
        /// Statut pièce INCOMPLET
        /// </summary>
        public const string STATUT_PIECE_INCOMPLET = "INCOMPLET";

        /// <summary>
        /// Statut pièce NON_CONFORME
        /// </summary>
        public const string STATUT_PIECE_NON_CONFORME = "NON_CONFORME";

        /// <summary>
        /// Statut pièce CONFORME
        /// </summary>
        public const string STATUT_PIECE_CONFORME = "CONFORME";

        /// <summary>
        /// Statut pièce ABANDONNE
        /// </summary>
        public const string STATUT_PIECE_ABANDONNE = "ABANDONNE";

        #endregion

        /// <summary>
        /// Code BIC par défaut
        /// </summary>
        public const string CODE_BIC_DEFAUT = "BDIRFRPPXXX";
		
		/// <summary>
        /// Valeur de seuil par défaut
        /// </summary>
        public const string VALEUR_SEUIL_DEFAULT = "AUTRE";

        #region Support durable

        /// <summary>
        /// Identifiant de l’établissement financier (TEMPRO)
        /// </summary>
        public const string SUPPORT_DURABLE_ETABLISSEMENT_FINANCIER_TEMPRO = "CGIFINANCE ";

        /// <summary>
        /// DOMAINE PRIBENIA
        /// </summary>
        public const string DOMAINE_PRIBENIA = "PRIBENIA\\";

        #endregion

        /// <summary>
        /// Withdrawal period linked by name to ALERTE_TYPE_DCE. It is shorter than the VAD period
        /// (8 against 14).
        /// </summary>
        public const int DELAI_RETRACTATION_DCE = 8;

        /// <summary>
        /// Withdrawal period linked by name to ALERTE_TYPE_VAD.
        /// </summary>
        public const int DELAI_RETRACTATION_VAD = 14;
        #region DCE & FCL

        /// <summary>
        /// TYPE_ORIGINE_AUTO
        /// </summary>
        public const string CODE_RECHERCHE_CRITERE_AUTO = "A";

        /// <summary>
        /// Code type de livraison AVEC COMMENCEMENT D' EXECUTION
        /// </summary>
        public const string CODE_LIVRAISON_AVEC_COMMENCEMENT_EXECUTION = "EXE";

        /// <summary>
        /// Code optin Prot SEEKIP
        /// </summary>
        public const string OPTIN_PROT_EKIP = "SECB";

        /// <summary>
        /// Code optin Nom SEEKIP
        /// </summary>
        public const string OPTIN_NOM_EKIP = "CNIL";

        /// <summary>
        /// Constante pour le VR asynchrone
        /// </summary>
        public const string ALERTE_VR_ASYNCHRONE = "FLG_VR_ASYNCHRONE";

        #endregion

        #region Hess

        /// <summary>
        /// Same value as CODE_RESEAU_HESS ("HES"), so the brand and network codes for this label
        /// match.
        /// </summary>
        public const string MARQUE_COMMERCIALE_HESS = "HES";

        #endregion

        #region Maloa

        /// <summary>
        /// Commercial brand code "MAL". ECOTAXE_MALUS uses "MAL9", a different value.
        /// </summary>
        public const string MARQUE_COMMERCIALE_MALOA = "MAL";

        #endregion
		
		/// <summary>
		/// Network codes. "*AM" begins with a star, like CODE_RESEAU_PRIBENIA, while the others are
		/// three letters.
		/// </summary>
		public const string CODE_RESEAU_AM = "*AM";
        /// <summary>
        /// Network code.
        /// </summary>
        public const string CODE_RESEAU_BFM = "BFM";
        /// <summary>
        /// Network code.
        /// </summary>
        public const string CODE_RESEAU_LFM = "LFM";
		/// <summary>
		/// Network code.
		/// </summary>
		public const string CODE_RESEAU_SMM = "SMM";
		/// <summary>
		/// Network code.
		/// </summary>
		public const string CODE_RESEAU_BUM = "BUM";
		/// <summary>
		/// The value "SMT" is not spelled like the constant name, so searching for the value will
		/// not find the name.
		/// </summary>
		public const string CODE_RESEAU_SMART = "SMT";
		/// <summary>
		/// Network code.
		/// </summary>
		public const string CODE_RESEAU_POM = "POM";

        #endregion
    }
}
