using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs
{
    /// <summary>
    /// Contient les outils pour arrondir des valeurs numériques.
    /// </summary>
    [InversionOfControlComponent( life: ComponentLifeCycle.Singleton )]
    public class Arrondisseur
    {
        /// <summary>
        /// Arrondis une valeur.
        /// </summary>
        /// <param name="value">Valeur à arrondir.</param>
        /// <param name="digits">Nombre de chiffres après la virgule.</param>
        public double Arrondis(double value, int digits)
        {
            // Midpoints are rounded away from zero, not to even, so 2.345 with 2 digits aims at
            // 2.35. Binary doubles can still land just below a midpoint and round down.
            return Math.Round( value, digits, MidpointRounding.AwayFromZero );
        }

        /// <summary>
        /// Arrondis une valeur.
        /// </summary>
        /// <param name="value">Valeur à arrondir.</param>
        /// <param name="digits">Nombre de chiffres après la virgule.</param>
        public double? Arrondis(double? value, int digits)
        {
            if ( !value.HasValue )
                return null;

            return Arrondis( value.Value, digits );
        }

        /// <summary>
        /// Arrondi par défaut une valeur.
        /// </summary>
        /// <param name="value">Valeur à arrondir.</param>
        public double ArrondisParDefaut(double value)
        {
            // Rounding by default means two decimal places, as for currency amounts.
            return Arrondis( value, 2 );
        }

        /// <summary>
        /// Arrondi par défaut une valeur.
        /// </summary>
        /// <param name="value">Valeur à arrondir.</param>
        public double? ArrondisParDefaut(double? value)
        {
            if ( !value.HasValue )
                return null;

            return ArrondisParDefaut( value.Value );
        }
    }
}
