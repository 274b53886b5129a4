namespace Pribenia.Tortetec.Financier
{
    using System;

    /// <summary>
    /// Numeric values are reversed from declaration order: end of period is 0, beginning is 1.
    /// </summary>
    public enum DueDate
    {
        BegOfPeriod = 1,

        EndOfPeriod = 0,

        ARREARS = EndOfPeriod,
    }
    /// <summary>
    /// Type de la structure du financer.
    /// </summary>
    public enum EStructureFinancier
    {
        CLASSIQUE = 0,
        UNPLUSUN = 1,
        LOYERSIDENTIQUES = 2,
        Normal = CLASSIQUE,
        Degressif = LOYERSIDENTIQUES,
        TAUX_CONSTANT = 3,
        Compense = 4,
        Ballon = 5,
        Attente = 6,
        UN_PLUS_UN = UNPLUSUN,
        TOUS_LES_LOYERS_IDENTIQUES = LOYERSIDENTIQUES,
        tel_sf_finement_participatif = 7,
    }
    /// <summary>
    /// Type d'assiette indiquant si l'assiette est historique ou non
    /// </summary>
    public enum ETypeAssiette
    {
        /// <summary>
        /// Valeur passé en paramètre du moteur de calcul non prise en compte : requête passéE
        /// </summary>
        VP = 0,
        /// <summary>
        /// Valeur passé en paramètre du moteur de calcul prise en compte : requête à actualiser
        /// </summary>
        PRIX = 1,
        /// <summary>
        /// Frais calculés sur le montant décaissé
        /// </summary>
        DECAISSEMENT = 2,
        /// <summary>
        /// Frais calculés sur le montant de l'investissement
        /// </summary>
        INVESTISSEMENT = 3,
    }
    /// <summary>
    /// Type de produit financier
    /// </summary>
    public enum EProduitFinancier
    {
        CREDIT = 0,
        LOA = 1,
        LLD = 2,
        Credit = CREDIT,
        CRE = CREDIT,
        OAE = LOA,
        Leasing = LLD,
        CreditBail = LLD,
        /// <summary>
        /// Aucun loyer payé d'avance : le crédit. Les autres produits comptent une période de plus,
        /// celle du premier loyer.
        /// </summary>
        AUCUN = CREDIT,
        CreditHeterogene = 3,
        PretAmortissable = 4,
    }

    public enum EEvenement
    {
        ECHEANCE = 1,
        CAPITALDUREE = 2,
        CAPITALMENSUALITE = 3,
        Echeance = ECHEANCE,
        Duree = CAPITALDUREE,
        Mensualite = CAPITALMENSUALITE,
    }

    public enum EDonneeApport
    {
        MTPRESTA = 0,
        MT1ERLOYER = 1,
        MTDEPOT = 2,
        MTAPPORT = 3,
        AUCUNE = 4,
    }

    public enum ETypePalier
    {
        Financier = 0,
        Assurance = 1,
        FraisDossier = 2,
        Apparent = 3

    }

    public enum ETypeTaux
    {
        TICA = 0,
        TEG = 1,
        TAEG = 2
        ,
        Nominal = TICA,
        Teg = TEG,
        Taeg = TAEG,
        TEGA = TAEG,
        Fixe = 3,
        Variable = 4
    }

    /// <summary>
    /// Type de paiement.
    /// </summary>
    public enum ETypePaiement
    {
        /// <summary>
        /// Same numbers as DueDate, inverted: beginning is 1, end is 0.
        /// </summary>
        FINPERIODE = 0,
        DEBUTPERIODE = 1,
        Echu = FINPERIODE,
        Terme = FINPERIODE,
        Avance = DEBUTPERIODE,
    }
    /// <summary>
    /// Donnée d'un palier.
    /// </summary>
    public enum EDonneePalier
    {
        /// <summary>
        /// Names the tier value CalculerDonneePalier derives from the others.
        /// </summary>
        NBPERIODE = 0,
        MONTANT = 1,
        CRDFINAL = 2,
        CRDINITIAL = 3,
        TAUXPERIODE = 4,
        VRDD = 5,
        AUCUNE = 6,
        NbPeriode = NBPERIODE,
        Montant = MONTANT,
        CRDFinal = CRDFINAL,
        CRDInitial = CRDINITIAL,
        TauxPeriode = TAUXPERIODE,
        VR_Calcule = VRDD,
        SANS_CONTROLE = AUCUNE,
        AbattementInteret = AUCUNE,
        Duree = NBPERIODE,
        Taux = TAUXPERIODE,
        // VR en fin de palier, lue ou imposée au palier.
        MT_VR_INTERMEDIAIRE = VRDD,
        Applicable = VRDD,
        // Premier loyer de la demande, qui change le capital à financer du palier 0.
        PremierLoyer = 7,
    }

    /// <summary>
    /// Type d'échéancier.
    /// </summary>
    public enum ETypeEcheancier
    {
        EcheancierFinancier = 1,
        EcheancierFinancierCorrige = 2,
        EcheancierApparentNu = 3,
        EcheancierApparentComplet = 4,
        EcheancierApparentNuCorrigeTAEA = 5
        ,
        TICA = EcheancierFinancier,
        TICA_Majore = EcheancierFinancierCorrige,
        TEG = EcheancierApparentNu,
        TAEA = EcheancierApparentNuCorrigeTAEA
    }

    /// <summary>
    /// Type de approche.
    /// </summary>
    public enum ETypeApproche
    {
        BUDGET = 0,
        DUREE = 1,
        APPORT = 2
        ,
        Anuite = DUREE,
        VALEUR_PERIODE = DUREE,
        MntPremLoyer = BUDGET,
        MntPrixAchat = APPORT
    }

    /// <summary>
    /// Type de besoin.
    /// </summary>
    [Serializable]
    public enum ETypeBesoin
    {
        Immobilier = 0,
        Consommation = 1
    }

    /// <summary>
    /// Type d'usage.
    /// </summary>
    public enum ETypeUsage
    {
        PARTICULIER = 0,
        PROFESSIONNEL = 1
    }

    /// <summary>
    /// Which side of a threshold a value broke: minimum, maximum or absolute maximum.
    /// </summary>
    public enum ELimite
    {
        MINI = 1,
        MAXI = 2,
        MAXIABS = 3
        ,
        Mini = MINI,
        Maxi = MAXI,
        MaxiLegal = MAXIABS
    }

    /// <summary>
    /// Type d'écrétement des frais.
    /// </summary>
    public enum ETypeEcretementFrais
    {
        PASDECRETEMENT = 0,
        ABANDON = 1,
        REPORT = 2,
        ETALE = 3
    }

    /// <summary>
    /// ENUM Nature Limite Montant, Mois pou %.
    /// </summary>
    public enum ENatureLimite
    {
        MONTANT = 1,
        MOIS = 2,
        POURCENTAGE = 3
        ,
        ApresModification = 4
    }

    /// <summary>
    /// ENUM Niveau de gravite pour l exception du financier.
    /// </summary>    
    public enum ENiveauGravite
    {
        AVERTISSEMENT = 1,
        BLOQUANT = 2,
        BLOQUANTPARTIEL = 3
        ,
        Information = AVERTISSEMENT,
        ErreurBloquante = BLOQUANT,
        Erreur = BLOQUANTPARTIEL,
        Error = Erreur,
        ANOMALIE = Erreur
    }

    public enum enTypeReport
    {
        CLASSIQUE = 0,
        AVECFRAIS = 1
    }
}
