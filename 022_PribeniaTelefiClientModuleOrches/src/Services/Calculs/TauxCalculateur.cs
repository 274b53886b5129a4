using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    /// <summary>
    /// Calculateur des taux utilisés dans les calculs financiers
    /// </summary>
    [InversionOfControlComponent( life: ComponentLifeCycle.Singleton, wantedService: typeof( ITauxCalculateur ) )]
    public class TauxCalculateur : ITauxCalculateur
    {
        ///<summary>
        /// Calcul les montants à partir des taux rapport montant ttc et montant ht
        ///</summary>
        ///<param name="demande"/>
        ///<param name="montantTTC"/>
        ///<param name="montantHT"/>
        ///<param name="tauxTTC"/>
        ///<param name="tauxHT"/>
        public void CalculTauxParRapportMontantPrixAchat(IDemande demande, double? montantTTC, double? montantHT, out double? tauxTTC, out double? tauxHT)
        {
            tauxTTC = CalculTauxParRapportMontantPrixAchatTTC( demande, montantTTC );
            tauxHT = CalculTauxParRapportMontantPrixAchatHT( demande, montantHT );
        }

        /// <summary>
        /// Calcul le taux rapport Montant/Prix d'achat HT
        /// </summary>
        public double? CalculTauxParRapportMontantPrixAchatHT( IDemande demande, double? montant )
        {
            return GetTaux( montant, demande.Bien.MontantPrixAchatHT );
        }

        /// <summary>
        /// Calcul le taux rapport Montant/Prix d'achat TTC
        /// </summary>
        public double? CalculTauxParRapportMontantPrixAchatTTC( IDemande demande, double? montant )
        {
            return GetTaux( montant, demande.Bien.MontantPrixAchatTTC );
        }

        /// <summary>
        /// Calcul la valeur correspondant au taux rapport Montant/Prix d'achat HT.
        /// </summary>
        public double? CalculValeurDepuisTauxParRapportMontantPrixAchatHT( IDemande demande, double? taux )
        {
            return GetValeur( demande.Bien.MontantPrixAchatHT, taux );
        }

        /// <summary>
        /// Calcul la valeur correspondant au taux rapport Montant/Prix d'achat TTC.
        /// </summary>
        public double? CalculValeurDepuisTauxParRapportMontantPrixAchatTTC( IDemande demande, double? taux )
        {
            return GetValeur( demande.Bien.MontantPrixAchatTTC, taux );
        }

        /// <summary>
        /// Renvois le taux de x par rapport à y.
        /// </summary>
        /// <param name="x">Nominateur.</param>
        /// <param name="y">Dénominateur.</param>
        public double? GetTaux( double? x, double? y )
        {
            // A null on either side propagates as null rather than being treated as zero.
            if ( !x.HasValue || !y.HasValue )
                return null;

            // When the purchase price is zero, the numerator is returned unchanged rather than
            // dividing by zero. The result is then an amount, not a percentage.
            if ( y.Value == 0 )
                return x;

            // The result is a percentage. For example, 2000 against 10000 gives 20.
            return x.Value / y.Value * 100;
        }

        /// <summary>
        /// Renvois la valeur corespondant à un taux.
        /// </summary>
        /// <param name="valeur">Valeur.</param>
        /// <param name="taux">Taux.</param>
        public double? GetValeur( double? valeur, double? taux )
        {
            if ( !valeur.HasValue || !taux.HasValue )
                return null;

            // This is the inverse of GetTaux for a non-zero denominator. For example, 10000 at a
            // rate of 20 gives 2000.
            return valeur.Value * taux.Value / 100;
        }
    }
}
