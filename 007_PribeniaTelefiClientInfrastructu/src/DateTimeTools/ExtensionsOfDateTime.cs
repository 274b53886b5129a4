using System;

namespace Pribenia.Telefi.Client.Infrastructure.DateTimeTools
{
    /// <summary>
    /// Calculs de différences entre dates, selon un <see cref="DateInterval"/>.
    /// </summary>
    public static class ExtensionsOfDateTime
    {
        /// <summary>
        /// Nombre d'intervalles franchis de <paramref name="debut"/> à <paramref name="fin"/> (négatif si fin est avant début).
        /// Les années, trimestres et mois comptent les limites de calendrier franchies, non les périodes complètes.
        /// </summary>
        public static long DifferenceFrom(this DateTime debut, DateTime fin, DateInterval interval)
        {
            switch (interval)
            {
                case DateInterval.Year:
                    return fin.Year - debut.Year;
                case DateInterval.Quarter:
                    return (fin.Year - debut.Year) * 4 + (fin.Month - 1) / 3 - (debut.Month - 1) / 3;
                case DateInterval.Month:
                    return (fin.Year - debut.Year) * 12 + fin.Month - debut.Month;
                case DateInterval.Day:
                case DateInterval.DayOfYear:
                    return (long)(fin.Date - debut.Date).TotalDays;
                case DateInterval.Hour:
                    return (long)(fin - debut).TotalHours;
                case DateInterval.Minute:
                    return (long)(fin - debut).TotalMinutes;
                case DateInterval.Second:
                    return (long)(fin - debut).TotalSeconds;
                default:
                    throw new ArgumentOutOfRangeException("interval", interval, null);
            }
        }

        /// <summary>
        /// Âge en années révolues à la date donnée.
        /// </summary>
        public static int Age(this DateTime dateNaissance, DateTime date)
        {
            DateTime jour = date.Date;
            int age = jour.Year - dateNaissance.Year;
            return dateNaissance.Date > jour.AddYears(-age) ? age - 1 : age;
        }
    }
}
