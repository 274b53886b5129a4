namespace Pribenia.Telefi.Client.Infrastructure.DateTimeTools
{
    using System;

    /// <summary>
    /// Défini une structure permettant d'obtenir des informations sur l'heure et la date actuelles.
    /// </summary>
    public interface IApplicationDateTime
    {
        /// <summary>
        /// Gets a date and time that is expressed as the local time of the computer that is running the application.
        /// </summary>
        DateTime Now { get; }

        /// <summary>
        /// Gets the current date.
        /// </summary>
        DateTime Today { get; }
    }
}
