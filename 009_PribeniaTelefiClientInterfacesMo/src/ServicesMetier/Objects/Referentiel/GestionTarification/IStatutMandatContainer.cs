using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for mandate statuses; it exposes no named properties, only the checks.
    /// </summary>
    public interface IStatutMandatContainer : IRefObjectContainer<string, string, IStatutMandat>
    {
        /// <summary>
        /// Indique si un statut est le statut annulé
        /// </summary>
        /// <param name="statutMandat"></param>
        /// <returns>true si le statut est le statut annulé, false sinon</returns>
        bool EstAnnule(IStatutMandat statutMandat);

        /// <summary>
        /// Indique si le code d'un statut est le code du statut annulé
        /// </summary>
        /// <param name="codeStatutMandat"></param>
        /// <returns>true si le statut est le statut annulé, false sinon</returns>
        bool EstAnnule(string codeStatutMandat);

        /// <summary>
        /// Indique si un statut est le statut en étude
        /// </summary>
        /// <param name="statutMandat"></param>
        /// <returns>true si le statut est le statut en étude, false sinon</returns>
        bool EstEnEtude(IStatutMandat statutMandat);

        /// <summary>
        /// Indique si le code d'un statut est le code du statut EN_ETUDE
        /// </summary>
        /// <param name="codeStatutMandat"></param>
        /// <returns>true si le statut est le statut EN_ETUDE, false sinon</returns>
        bool EstEnEtude(string codeStatutMandat);

        /// <summary>
        /// Indique si un statut est le statut en exploitation
        /// </summary>
        /// <param name="statutMandat"></param>
        /// <returns>true si le statut est le statut en exploitation, false sinon</returns>
        bool EstEnExploitation(IStatutMandat statutMandat);

        /// <summary>
        /// Indique si le code d'un statut est le code du statut en exploitation
        /// </summary>
        /// <param name="codeStatutMandat"></param>
        /// <returns>true si le statut est le statut en exploitation, false sinon</returns>
        bool EstEnExploitation(string codeStatutMandat);

        /// <summary>
        /// Indique si un statut est le statut résilié
        /// </summary>
        /// <param name="statutMandat"></param>
        /// <returns>true si le statut est le statut résilié, false sinon</returns>
        bool EstResilie(IStatutMandat statutMandat);

        /// <summary>
        /// Indique si le code d'un statut est le code du statut résilié
        /// </summary>
        /// <param name="codeStatutMandat"></param>
        /// <returns>true si le statut est le statut résilié, false sinon</returns>
        bool EstResilie(string codeStatutMandat);
    }
}
