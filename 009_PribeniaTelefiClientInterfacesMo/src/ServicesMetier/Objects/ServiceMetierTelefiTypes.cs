namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects
{
    /// <summary>
    /// Explicit values start at 1, so the default value 0 matches neither kind of service.
    /// </summary>
    public enum ServiceMetierTelefiTypes
    {
        /// <summary>
        /// Service externe (Webservice) de Telefi
        /// </summary>
        Externe = 1,

        /// <summary>
        /// Service embarqué de Telefi
        /// </summary>
        Interne = 2
    }
}
