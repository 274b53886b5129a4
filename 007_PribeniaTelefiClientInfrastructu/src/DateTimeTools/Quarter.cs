namespace Pribenia.Telefi.Client.Infrastructure.DateTimeTools
{
    /// <summary>
    /// Enumère les différents quarts disponibles dans une anné.
    /// </summary>
    public enum Quarter
    {
        /// <summary>
        /// Le premier quart de l'année.
        /// </summary>
        First = 1,

        /// <summary>
        /// Le second quart de l'année.
        /// </summary>
        Second,

        /// <summary>
        /// Le troisième quart de l'année.
        /// </summary>
        Third,

        /// <summary>
        /// Le quatrième quart de l'année.
        /// </summary>
        Fourth
    }
}
