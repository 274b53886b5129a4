using System.Configuration;
using Pribenia.Tortetec.Technique.Configuration;


namespace Pribenia.Tortetec.Technique.Configuration
{
    /// <summary>
    /// Settings is read once, on first use of Config, from the "Pribenia/Logging" section. It is
    /// null when that section is absent.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Retourne le parametrage de la librairie de log
        /// </summary>
        public static readonly LoggingConfiguratonSection Settings = (LoggingConfiguratonSection)ConfigurationManager.GetSection("Pribenia/Logging");
    }
}
