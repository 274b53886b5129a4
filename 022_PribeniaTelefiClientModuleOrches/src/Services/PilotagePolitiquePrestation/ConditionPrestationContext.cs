using System.Diagnostics;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Telefi.Client.Infrastructure.Common;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Contexte utilisé pour l'évaluation d'une condition de prestation.
    /// </summary>
    [DebuggerDisplay(
        "ConditionPrestationContext[" +
        "AgeBienDebutFinancement='{AgeBienDebutFinancement}' / " +
        "AgeTiersMini='{AgeTiersMini}' / " +
        "AgeTiersMaxi='{AgeTiersMaxi}' / " +
        "Apport='{Apport}' / " +
        "BienImmatriculable='{BienImmatriculable}' / " +
        "CategorieAffaire='{CategorieAffaire}' / " +
        "CodeApe='{CodeApe}' / " +
        "CodeMarque='{CodeMarque}' / " +
        "CodeNature='{CodeNature}' / " +
        "CodeReseau='{CodeReseau}' / " +
        "CodeSocieteGestion='{CodeSocieteGestion}' / " +
        "CodeSousTypeTiers='{CodeSousTypeTiers}' / " +
        "CodeUsageBien='{CodeUsageBien}' / " +
        "Cylindree='{Cylindree}' / " +
        "Duree='{Duree}' / " +
        "GarantieConstructeur='{GarantieConstructeur}' / " +
        "KmCompteur='{KmCompteur}' / " +
        "KTMA='{KTMA}' / " +
        "MontantBaseLocative='{MontantBaseLocative}' / " +
        "PrixVenteTtc='{PrixVenteTtc}' / " +
        "Ptac='{Ptac}' / " +
        "PuissanceFiscale='{PuissanceFiscale}']")]
    public class ConditionPrestationContext : IConditionPrestationContext
    {
        /// <summary>
        /// Âge du bien.
        /// </summary>
        private readonly int? _ageBienDebutFinancement;

        /// <summary>
        /// Âge du tiers. Borne min non incluse, borne max incluse.
        /// </summary>
        private readonly Range<int> _ageTiers;

        /// <summary>
        /// Apport.
        /// </summary>
        private readonly double _apport;

        /// <summary>
        /// Indique si le bien est immatriculable.
        /// </summary>
        private readonly bool _bienImmatriculable;

        /// <summary>
        /// Catégorie de l'identifiant de facturation de prestation.
        /// </summary>
        private readonly string _categorieAffaire;

        /// <summary>
        /// Code APE.
        /// </summary>
        private readonly string _codeApe;

        /// <summary>
        /// Code de l'énergie.
        /// </summary>
        private readonly string _codeEnergie;

        /// <summary>
        /// Code gamme.
        /// </summary>
        private readonly string _codeGamme;

        /// <summary>
        /// Code marché.
        /// </summary>
        private readonly string _codeMarche;

        /// <summary>
        /// Code marque.
        /// </summary>
        private readonly string _codeMarque;

        /// <summary>
        /// Code nature.
        /// </summary>
        private readonly string _codeNature;

        /// <summary>
        /// Code produit commercial.
        /// </summary>
        private readonly string _codeProduitCommercial;

        /// <summary>
        /// Code réseau.
        /// </summary>
        private readonly string _codeReseau;

        /// <summary>
        /// Le segment MIREREX.
        /// </summary>
        private readonly string _codeSegmentMirerex;

        /// <summary>
        /// Le segment PRS.
        /// </summary>
        private readonly string _codeSegmentPrs;

        /// <summary>
        /// Code société de gestion.
        /// </summary>
        private readonly string _codeSocieteGestion;

        /// <summary>
        /// Code du sous-type de tiers.
        /// </summary>
        private readonly string _codeSousTypeTiers;

        /// <summary>
        /// Code usage.
        /// </summary>
        private readonly string _codeUsageBien;

        /// <summary>
        /// Cylindrée.
        /// </summary>
        private readonly int? _cylindree;

        /// <summary>
        /// Durée.
        /// </summary>
        private readonly int _duree;

        /// <summary>
        /// Durée de garantie constructeur.
        /// </summary>
        private readonly int _garantieConstructeur;

        /// <summary>
        /// Kilométrage compteur.
        /// </summary>
        private readonly int? _kmCompteur;

        /// <summary>
        /// KTMA.
        /// </summary>
        private readonly int? _ktma;

        /// <summary>
        /// Montant de base locative.
        /// </summary>
        private readonly double? _montantBaseLocative;

        /// <summary>
        /// Prix de vente TTC du bien.
        /// </summary>
        private readonly double _prixVenteTtc;

        /// <summary>
        /// P.T.A.C.
        /// </summary>
        private readonly double? _ptac;

        /// <summary>
        /// La puissance fiscale.
        /// </summary>
        private readonly int? _puissanceFiscale;

        /// <summary>
        /// Initialise le contexte d'évaluation de la condition.
        /// </summary>
        /// <param name="ageBienDebutFinancement">Âge du bien.</param>
        /// <param name="ageTiers">Âge du tiers.</param>
        /// <param name="apport">Apport.</param>
        /// <param name="bienImmatriculable">Indique si le bien est immatriculable.</param>
        /// <param name="categorieAffaire">Catégorie de l'identifiant de facturation de prestation.</param>
        /// <param name="codeApe">Code APE.</param>
        /// <param name="codeMarche">Code marché.</param>
        /// <param name="codeMarque">Code marque.</param>
        /// <param name="codeNature">Code nature.</param>
        /// <param name="codeProduitCommercial">Code produit commercial.</param>
        /// <param name="codeSocieteGestion">Code société de gestion.</param>
        /// <param name="codeReseau">Code réseau.</param>
        /// <param name="codeSousTypeTiers">Code du sous-type de tiers.</param>
        /// <param name="codeUsageBien">Code usage.</param>
        /// <param name="cylindree">Cylindrée.</param>
        /// <param name="duree">Durée.</param>
        /// <param name="garantieConstructeur">Durée de garantie constructeur.</param>
        /// <param name="kmCompteur">Kilométrage compteur.</param>
        /// <param name="ktma">KTMA.</param>
        /// <param name="montantBaseLocative">Montant de base locative.</param>
        /// <param name="prixVenteTtc">Prix de vente TTC du bien.</param>
        /// <param name="ptac">P.T.A.C.</param>
        /// <param name="puissanceFiscale">La puissance fiscale.</param>
        /// <param name="codeSegmentMirerex">Le segment MIREREX.</param>
        /// <param name="codeSegmentPrs">Le segment PRS.</param>
        /// <param name="codeGamme">Code gamme.</param>
        /// <param name="codeEnergie">Code de l'énergie.</param>
        public ConditionPrestationContext(int? ageBienDebutFinancement,
                                          Range<int> ageTiers,
                                          double apport,
                                          bool bienImmatriculable,
                                          string categorieAffaire,
                                          string codeApe,
                                          string codeMarche,
                                          string codeMarque,
                                          string codeNature,
                                          string codeProduitCommercial,
                                          string codeSocieteGestion,
                                          string codeReseau,
                                          string codeSousTypeTiers,
                                          string codeUsageBien,
                                          int? cylindree,
                                          int duree,
                                          int garantieConstructeur,
                                          int? kmCompteur,
                                          int? ktma,
                                          double? montantBaseLocative,
                                          double prixVenteTtc,
                                          double? ptac,
                                          int? puissanceFiscale,
                                          string codeSegmentMirerex,
                                          string codeSegmentPrs,
                                          string codeGamme,
                                          string codeEnergie)
        {
            // Every field is read-only and set only here, so a context cannot change after
            // construction. The parameter order differs from the field order: the MIREREX and PRS
            // segments, range and energy come last. Positional callers must follow the signature,
            // not the field list.
            _ageBienDebutFinancement = ageBienDebutFinancement;
            // The range is stored as given. Its bounds are read lazily by AgeTiersMini and
            // AgeTiersMaxi.
            _ageTiers = ageTiers;
            _apport = apport;
            _bienImmatriculable = bienImmatriculable;
            _categorieAffaire = categorieAffaire;
            _codeApe = codeApe;
            _codeMarche = codeMarche;
            _codeMarque = codeMarque;
            _codeNature = codeNature;
            _codeProduitCommercial = codeProduitCommercial;
            _codeSocieteGestion = codeSocieteGestion;
            _codeReseau = codeReseau;
            _codeSousTypeTiers = codeSousTypeTiers;
            _codeUsageBien = codeUsageBien;
            _cylindree = cylindree;
            _duree = duree;
            _garantieConstructeur = garantieConstructeur;
            _kmCompteur = kmCompteur;
            _ktma = ktma;
            _montantBaseLocative = montantBaseLocative;
            _prixVenteTtc = prixVenteTtc;
            _ptac = ptac;
            _puissanceFiscale = puissanceFiscale;
            _codeSegmentMirerex = codeSegmentMirerex;
            _codeSegmentPrs = codeSegmentPrs;
            _codeGamme = codeGamme;
            _codeEnergie = codeEnergie;
        }

        #region IConditionPrestationContext Membres

        /// <summary>
        /// Âge du bien.
        /// </summary>
        public int? AgeBienDebutFinancement
        {
            get
            {
                return _ageBienDebutFinancement;
            }
        }

        /// <summary>
        /// Âge du tiers maxi.
        /// </summary>
        public int AgeTiersMaxi
        {
            get
            {
                // A missing upper bound is reported as 0, not as null. Conditions cannot tell "no
                // maximum" from a maximum of zero.
                return _ageTiers.Max.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Âge du tiers mini.
        /// </summary>
        public int AgeTiersMini
        {
            get
            {
                // A missing lower bound is reported as 0. An unbounded minimum therefore looks the
                // same as a minimum of zero.
                return _ageTiers.Min.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Apport.
        /// </summary>
        public double Apport
        {
            get
            {
                // Apport is non-nullable, so the caller must supply a value. An unknown down
                // payment cannot be told apart from zero.
                return _apport;
            }
        }

        /// <summary>
        /// Indique si le bien est immatriculable.
        /// </summary>
        public bool BienImmatriculable
        {
            get
            {
                return _bienImmatriculable;
            }
        }

        /// <summary>
        /// Catégorie de l'identifiant de facturation de prestation.
        /// </summary>
        public string CategorieAffaire
        {
            get
            {
                return _categorieAffaire;
            }
        }

        /// <summary>
        /// Code APE.
        /// </summary>
        public string CodeApe
        {
            get
            {
                return _codeApe;
            }
        }

        /// <summary>
        /// Code gamme.
        /// </summary>
        /// <value>Code gamme.</value>
        public string CodeGamme
        {
            get
            {
                return _codeGamme;
            }
        }

        /// <summary>
        /// Code de l'energie.
        /// </summary>
        /// <value>Code de l'energie.</value>
        public string CodeEnergie
        {
            get
            {
                return _codeEnergie;
            }
        }

        /// <summary>
        /// Code marché.
        /// </summary>
        public string CodeMarche
        {
            get
            {
                return _codeMarche;
            }
        }

        /// <summary>
        /// Code marque.
        /// </summary>
        public string CodeMarque
        {
            get
            {
                return _codeMarque;
            }
        }

        /// <summary>
        /// Code nature.
        /// </summary>
        public string CodeNature
        {
            get
            {
                return _codeNature;
            }
        }

        /// <summary>
        /// Code produit commercial.
        /// </summary>
        public string CodeProduitCommercial
        {
            get
            {
                return _codeProduitCommercial;
            }
        }

        /// <summary>
        /// Code réseau.
        /// </summary>
        public string CodeReseau
        {
            get
            {
                return _codeReseau;
            }
        }

        /// <summary>
        /// Code du segment MIREREX.
        /// </summary>
        public string CodeSegmentMIREREX
        {
            get
            {
                return _codeSegmentMirerex;
            }
        }

        /// <summary>
        /// Code du segment PRS.
        /// </summary>
        public string CodeSegmentPRS
        {
            get
            {
                return _codeSegmentPrs;
            }
        }

        /// <summary>
        /// Code société de gestion.
        /// </summary>
        public string CodeSocieteGestion
        {
            get
            {
                return _codeSocieteGestion;
            }
        }

        /// <summary>
        /// Code du sous-type de tiers.
        /// </summary>
        public string CodeSousTypeTiers
        {
            get
            {
                return _codeSousTypeTiers;
            }
        }

        /// <summary>
        /// Code usage.
        /// </summary>
        public string CodeUsageBien
        {
            get
            {
                return _codeUsageBien;
            }
        }

        /// <summary>
        /// Cylindrée.
        /// </summary>
        public int? Cylindree
        {
            get
            {
                return _cylindree;
            }
        }

        /// <summary>
        /// Durée.
        /// </summary>
        public int Duree
        {
            get
            {
                // Duration is non-nullable here, unlike the nullable duration used for delta
                // criteria. A value must be chosen before the context is built.
                return _duree;
            }
        }

        /// <summary>
        /// Durée de garantie constructeur.
        /// </summary>
        public int GarantieConstructeur
        {
            get
            {
                // Non-nullable. A missing manufacturer warranty must be expressed by the caller,
                // for example as zero.
                return _garantieConstructeur;
            }
        }

        /// <summary>
        /// Kilométrage compteur.
        /// </summary>
        public int? KmCompteur
        {
            get
            {
                return _kmCompteur;
            }
        }

        /// <summary>
        /// KTMA.
        /// </summary>
        public int? KTMA
        {
            get
            {
                return _ktma;
            }
        }

        /// <summary>
        /// Montant de base locative.
        /// </summary>
        public double? MontantBaseLocative
        {
            get
            {
                return _montantBaseLocative;
            }
        }

        /// <summary>
        /// Prix de vente TTC du bien.
        /// </summary>
        public double PrixVenteTtc
        {
            get
            {
                // Non-nullable, unlike the other amounts in this context. The tax-inclusive sale
                // price must be known before evaluation.
                return _prixVenteTtc;
            }
        }

        /// <summary>
        /// P.T.A.C.
        /// </summary>
        public double? Ptac
        {
            get
            {
                return _ptac;
            }
        }

        /// <summary>
        /// La puissance fiscale.
        /// </summary>
        public int? PuissanceFiscale
        {
            get
            {
                return _puissanceFiscale;
            }
        }

        #endregion
    }
}
