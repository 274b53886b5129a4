using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    /// <summary>
    /// Calculateur des taxes utilisées dans les calculs financiers
    /// </summary>
    [InversionOfControlComponent( life: ComponentLifeCycle.Singleton, wantedService: typeof( ITaxeCalculateur ) )]
    public class TaxeCalculateur : ITaxeCalculateur
    {
        private readonly IReferentielRepository ReferentielRepository;
        private readonly Arrondisseur Arrondisseur;
        /// <summary>
        /// The overloads without an explicit flag pass this value, so by default they return
        /// unrounded amounts.
        /// </summary>
        private const bool ARRONDIS_PAR_DEFAUT_FLAG = false;

        /// <summary>
        /// Instancie une nouvelle instance de la clase <see cref="TaxeCalculateur"/>.
        /// </summary>
        public TaxeCalculateur()
        { }

        /// <summary>
        /// Instancie une nouvelle instance de la clase <see cref="TaxeCalculateur"/>.
        /// </summary>
        /// <param name="referentielRepository">Référentiel.</param>
        /// <param name="arrondisseur">Arrondisseur</param>
        public TaxeCalculateur( IReferentielRepository referentielRepository, Arrondisseur arrondisseur )
        {
            if ( referentielRepository == null )
                throw new ArgumentNullException("referentielRepository");

            if ( arrondisseur == null )
                throw new ArgumentNullException("arrondisseur");

            ReferentielRepository = referentielRepository;
            Arrondisseur = arrondisseur;
        }

        #region GetMontantHT

        /// <summary>
        /// Calcul le montant HT en fonction du montant TTC et d'un taux.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="taux">Taux.</param>
        public double GetMontantHT(double montantTTC, double taux)
        {
            // The rate is a percentage, not a fraction. For example, 120 at a rate of 20 gives
            // 100.
            return GetMontantHT( montantTTC, taux, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant HT en fonction du montant TTC et d'un taux.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="taux">Taux.</param>
        public double? GetMontantHT(double? montantTTC, double taux)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHT( montantTTC.Value, taux );
        }

        /// <summary>
        /// Calcul le montant HT en fonction du montant TTC et d'un taux.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="taux">Taux.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantHT(double montantTTC, double taux, bool arrondisParDefaut)
        {
            // Dividing by (1 + taux/100) exactly reverses GetMontantTTC before rounding. A rate of
            // -100 makes the divisor zero.
            double value = montantTTC / ( 1 + taux / 100 );

            if ( !arrondisParDefaut )
                return value;

            // Rounding is done only here, after the division, so chained conversions without the
            // flag keep full precision.
            return Arrondisseur.ArrondisParDefaut( value );
        }

        /// <summary>
        /// Calcul le montant HT en fonction du montant TTC et d'un taux.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="taux">Taux.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantHT(double? montantTTC, double taux, bool arrondisParDefaut)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHT( montantTTC.Value, taux, arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        public double GetMontantHTWithTvaBien(double montantTTC)
        {
            return GetMontantHTWithTvaBien( montantTTC, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        public double? GetMontantHTWithTvaBien(double? montantTTC)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHTWithTvaBien( montantTTC.Value );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantHTWithTvaBien(double montantTTC, bool arrondisParDefaut)
        {
            // The rate of the goods is read from the referentiel on every call.
            return GetMontantHT( montantTTC, GetTauxPourTvaBien(), arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantHTWithTvaBien(double? montantTTC, bool arrondisParDefaut)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHTWithTvaBien( montantTTC.Value, arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        public double GetMontantHTWithTvaLoyer(double montantTTC)
        {
            return GetMontantHTWithTvaLoyer( montantTTC, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        public double? GetMontantHTWithTvaLoyer(double? montantTTC)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHTWithTvaLoyer( montantTTC.Value );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantHTWithTvaLoyer(double montantTTC, bool arrondisParDefaut)
        {
            // Rents use their own VAT parameter, separate from the one for goods.
            return GetMontantHT( montantTTC, GetTauxPourTvaLoyer(), arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant HT en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantTTC">Montant TTC.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantHTWithTvaLoyer(double? montantTTC, bool arrondisParDefaut)
        {
            if ( !montantTTC.HasValue )
                return null;

            return GetMontantHTWithTvaLoyer( montantTTC.Value, arrondisParDefaut );
        }

        #endregion GetMontantHT

        #region GetMontantTTC

        /// <summary>
        /// Calcul le montant TTC en fonction du montant HT et d'un taux.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="taux">Taux.</param>
        public double GetMontantTTC(double montantHT, double taux)
        {
            return GetMontantTTC( montantHT, taux, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant TTC en fonction du montant HT et d'un taux.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="taux">Taux.</param>
        public double? GetMontantTTC(double? montantHT, double taux)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTC( montantHT.Value, taux );
        }

        /// <summary>
        /// Calcul le montant TTC en fonction du montant HT et d'un taux.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="taux">Taux.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantTTC(double montantHT, double taux, bool arrondisParDefaut)
        {
            // For example, 100 at a rate of 20 gives 120. Converting to and from HT with rounding
            // can drift by a cent.
            double value = montantHT * ( 1 + taux / 100 );

            if ( !arrondisParDefaut )
                return value;

            return Arrondisseur.ArrondisParDefaut( value );
        }

        /// <summary>
        /// Calcul le montant TTC en fonction du montant HT et d'un taux.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="taux">Taux.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantTTC(double? montantHT, double taux, bool arrondisParDefaut)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTC( montantHT.Value, taux, arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        public double GetMontantTTCWithTvaBien(double montantHT)
        {
            return GetMontantTTCWithTvaBien( montantHT, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        public double? GetMontantTTCWithTvaBien(double? montantHT)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTCWithTvaBien( montantHT.Value );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantTTCWithTvaBien(double montantHT, bool arrondisParDefaut)
        {
            return GetMontantTTC( montantHT, GetTauxPourTvaBien(), arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du bien.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantTTCWithTvaBien(double? montantHT, bool arrondisParDefaut)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTCWithTvaBien( montantHT.Value, arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        public double GetMontantTTCWithTvaLoyer(double montantHT)
        {
            return GetMontantTTCWithTvaLoyer( montantHT, ARRONDIS_PAR_DEFAUT_FLAG );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        public double? GetMontantTTCWithTvaLoyer(double? montantHT)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTCWithTvaLoyer( montantHT.Value );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double GetMontantTTCWithTvaLoyer(double montantHT, bool arrondisParDefaut)
        {
            return GetMontantTTC( montantHT, GetTauxPourTvaLoyer(), arrondisParDefaut );
        }

        /// <summary>
        /// Calcul le montant TTC en lui appliquant la TVA du loyer.
        /// </summary>
        /// <param name="montantHT">Montant HT.</param>
        /// <param name="arrondisParDefaut">Indique si la valeur calculé doit être arrondi par défaut.</param>
        public double? GetMontantTTCWithTvaLoyer(double? montantHT, bool arrondisParDefaut)
        {
            if ( !montantHT.HasValue )
                return null;

            return GetMontantTTCWithTvaLoyer( montantHT.Value, arrondisParDefaut );
        }

        #endregion GetMontantTTC

        /// <summary>
        /// Renvois le taux à appliquer afin de calculer la TVA des biens.
        /// </summary>
        public double GetTauxPourTvaBien()
        {
            // When the referentiel returns no value for the goods VAT parameter, the rate falls
            // back to 1, meaning 1 %, not zero and not a factor of 1.
            return ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaBien).GetValueOrDefault(1);
        }

        ///<summary>
        /// Renvois le taux à appliquer afin de calculer la TVA des loyers.
        ///</summary>
        public double GetTauxPourTvaLoyer()
        {
            // The same fallback applies to rents: a missing tax value gives a rate of 1 %.
            return ReferentielRepository.Taxes.Get(ReferentielRepository.ParametreContainer.TvaLoyer).GetValueOrDefault(1);
        }
    }
}
