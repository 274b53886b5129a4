/*
 * Answers condition queries by reading live values from a Tarif and a TiersBase given at
 * construction. Nothing is cached, so each property reflects the state of those objects when a
 * condition calls it. Vehicle-only values (cylindrée, kilométrage, puissance fiscale, KTMA,
 * segment codes) return null when the asset is not a BienVehiculeMotorise. CodeApe returns null
 * for tiers types other than TiersPPNS and TiersEntreprise. Most other getters follow the object
 * chain directly and expect Bien, Marque, Nature, Gamme or ProduitFinancement to be set; otherwise
 * they throw NullReferenceException.
 */
using System;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    public class DefaultConditionPrestationContext : IConditionPrestationContext
    {
        /// <summary>
        /// L'objet Tarif
        /// </summary>
        private readonly Tarif _tarif;

        /// <summary>
        /// L'objet Tiers
        /// </summary>
        private readonly TiersBase _tiers;

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="tarif">Le tarif</param>
        /// <param name="tiersBase">Le tiers</param>
        /// <param name="tauxTvaBien">Le taux de tva</param>
        /// <param name="tauxTvaLoyer">Le taux de tva</param>
        public DefaultConditionPrestationContext(Tarif tarif, TiersBase tiersBase, double tauxTvaBien, double tauxTvaLoyer)
        {
            // Both references are kept as given, without null checks. Every getter reads through
            // them, so changes made to the tarif or tiers after construction are seen by later
            // conditions.
            _tiers = tiersBase;
            _tarif = tarif;
        }
        #endregion

        #region IConditionPrestationContext Membres

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.BienImmatriculable"/>
        /// </summary>
        public bool BienImmatriculable
        {
            // Read by ConditionImmatriculable, which also needs "IMMA" in its Valeurs.
            get { return _tarif.Bien.Immatriculable; }
        }

        /// <summary>
        /// Calcul l'age du bien au moment du financement en mois
        /// </summary>
        public int? AgeBienDebutFinancement
        {
            // Computed by Bien.AgeDebutFinancement on each read. A null result makes
            // ConditionAgeBien fail, because lifted comparisons with null are false.
            get { return _tarif.Bien.AgeDebutFinancement(); }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.AgeTiersMaxi"/>
        /// </summary>
        public int AgeTiersMaxi
        {
            // ConditionAgeTiers requires AgeTiersMini >= BorneMini and AgeTiersMaxi <= BorneMaxi.
            // With bounds 18 and 70, ages 25 and 72 fail because the maximum exceeds 70.
            get { return _tiers.AgeMaxi; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.AgeTiersMini"/>
        /// </summary>
        public int AgeTiersMini
        {
            get { return _tiers.AgeMini; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.Apport"/>
        /// </summary>
        public double Apport
        {
            // Used with PrixVenteTtc by ConditionPourcentageApport: an apport of 2000 on a price
            // of 10000 gives 100 * 2000 / 10000 = 20%.
            get { return _tarif.Apport; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CategorieAffaire"/>
        /// </summary>
        public string CategorieAffaire
        {
            get { return _tarif.CodeCategorieAffaire; }
        }

        public string CodeApe
        {
            get
            {
                // Only these two tiers types carry an APE code. Any other type gets null, and both
                // APE conditions then return false.
                if (_tiers is TiersPPNS)
                {
                    return ((TiersPPNS) _tiers).CodeAPE;
                }
                if (_tiers is TiersEntreprise)
                {
                    return ((TiersEntreprise) _tiers).CodeAPE;
                }
                return null;
            }
        }

        public string CodeEnergie
        {
            get
            {
                // A missing model or energy yields an empty string rather than null, so
                // ConditionEnergieBien passes only if Valeurs contains an empty code.
                if (_tarif.Bien.Modele == null || _tarif.Bien.Modele.Energie == null)
                {
                    return String.Empty;
                }

                return _tarif.Bien.Modele.Energie.Code;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeGamme"/>
        /// </summary>
        public string CodeGamme
        {
            // Expects both Bien and its Gamme to be set.
            get { return _tarif.Bien.Gamme.Code; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeMarche"/>
        /// </summary>
        public string CodeMarche
        {
            // ConditionCylindree applies its range only when this equals "M"; any other market
            // passes that condition.
            get { return _tarif.CodeMarche; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeMarque"/>
        /// </summary>
        public string CodeMarque
        {
            // Compared exactly by ConditionMarqueBien and ConditionExclusionMarque; this getter
            // expects Bien.Marque to be set.
            get { return _tarif.Bien.Marque.Code; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeNature"/>
        /// </summary>
        public string CodeNature
        {
            get { return _tarif.Bien.Nature.Code; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeProduitCommercial"/>
        /// </summary>
        public string CodeProduitCommercial
        {
            get { return _tarif.ProduitFinancement.ProduitCommercial.Code; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeSocieteGestion"/>
        /// </summary>
        public string CodeSocieteGestion
        {
            get { return _tarif.CodeSocieteGestion; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeReseau"/>
        /// </summary>
        public string CodeReseau
        {
            get { return _tarif.CodeReseau; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeSousTypeTiers"/>
        /// </summary>
        public string CodeSousTypeTiers
        {
            // A null sub-type fails ConditionCodeSousTypeTiers.
            get { return _tiers.CodeSousTypeTiers; }
        }


        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeUsageBien"/>
        /// </summary>
        public string CodeUsageBien
        {
            // ConditionUsageProfessionnel checks this for "F" when its ValeurInf is "O", and for
            // "P" when its ValeurInf is "N".
            get { return this._tarif.Bien.CodeUsageBien; }
        }

        public int? Cylindree
        {
            get
            {
                // Assets that are not motorised vehicles return null, which fails
                // ConditionCylindree when the market is "M".
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    return ((BienVehiculeMotorise) this._tarif.Bien).Cylindree;
                }
                return null;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.Duree"/>
        /// </summary>
        public int Duree
        {
            // Duree.Value throws InvalidOperationException when the tarif has no duration.
            get { return _tarif.Duree.Value; }
        }

        /// <summary>
        ///     Garantie constructeur
        /// </summary>
        public int GarantieConstructeur
        {
            get { return _tarif.Bien.GarantieConstructeur; }
        }

        public int? KTMA
        {
            get
            {
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    // Reads KTMA from the vehicle's Modele, which must be set.
                    return (this._tarif.Bien as BienVehiculeMotorise).Modele.KTMA;
                }
                return null;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.KmCompteur"/>
        /// </summary>
        public int? KmCompteur
        {
            get
            {
                // A null for other assets fails ConditionKmCompteur, as does a vehicle with no
                // recorded mileage.
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    return (this._tarif.Bien as BienVehiculeMotorise).KilometrageCompteur;
                }
                return null;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.MontantBaseLocative"/>
        /// </summary>
        public double? MontantBaseLocative
        {
            // The tarif recomputes this on every read. A null amount makes ConditionBaseLocative
            // pass.
            get { return _tarif.CalculerMontantBaseLocative(); }
        }

        public double PrixVenteTtc
        {
            get
            {
                // Read from Bien.PrixAchatTTC. It is used by ConditionPrixVenteTTC and as the
                // divisor in ConditionPourcentageApport, which treats a price of 0 or less as a 0%
                // apport.
                return this._tarif.Bien.PrixAchatTTC;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.Ptac"/>
        /// </summary>
        public double? Ptac
        {
            // A null PTAC fails ConditionPtac.
            get { return this._tarif.Bien.Ptac; }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.PuissanceFiscale"/>
        /// </summary>
        public int? PuissanceFiscale
        {
            get
            {
                // Null for non-motorised assets, which fails ConditionPuissanceFiscale.
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    return (this._tarif.Bien as BienVehiculeMotorise).PuissanceFiscale;
                }
                return null;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeSegmentMIREREX"/>
        /// </summary>
        public string CodeSegmentMIREREX
        {
            get
            {
                // Both segment codes come from the vehicle's class-1 fields and are null for other
                // assets.
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    return (this._tarif.Bien as BienVehiculeMotorise).CodeSegmentClasse1Mirerex;
                }
                return null;
            }
        }

        /// <summary>
        /// <see cref="Pribenia.Telefi.Bo.PolPresta.Conditions.IConditionPrestationContext.CodeSegmentPRS"/>
        /// </summary>
        public string CodeSegmentPRS
        {
            get
            {
                if (this._tarif.Bien is BienVehiculeMotorise)
                {
                    return (this._tarif.Bien as BienVehiculeMotorise).CodeSegmentClasse1Prs;
                }
                return null;
            }
        }

        #endregion
    }
}
