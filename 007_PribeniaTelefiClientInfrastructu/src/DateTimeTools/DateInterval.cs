namespace Pribenia.Telefi.Client.Infrastructure.DateTimeTools
{
    /// <summary>
    /// Enumére les différents intervals de dates.
    /// </summary>
    public enum DateInterval
    {
        /// <summary>
        /// L'interval de jours.
        /// </summary>
        Day,

        /// <summary>
        /// Le jour le l'année.
        /// </summary>
        DayOfYear,

        /// <summary>
        /// L'interval d'heure.
        /// </summary>
        Hour,

        /// <summary>
        /// L'interval de minute.
        /// </summary>
        Minute,

        /// <summary>
        /// L'interval de mois.
        /// </summary>
        Month,

        /// <summary>
        /// L'interval de mois entamé.
        /// </summary>
        MonthStarted,

        /// <summary>
        /// L'interval de quart d'année.
        /// </summary>
        Quarter,

        /// <summary>
        /// L'interval de seconde.
        /// </summary>
        Second,

        /// <summary>
        /// Le jour de la semaine.
        /// </summary>
        Weekday,

        /// <summary>
        /// La semaine de l'année.
        /// </summary>
        WeekOfYear,

        /// <summary>
        /// L'interval d'année.
        /// </summary>
        Year
    }
}
