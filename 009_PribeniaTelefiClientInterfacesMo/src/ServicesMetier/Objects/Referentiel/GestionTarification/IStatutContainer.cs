using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for statuses, with the well-known statuses and a check for each, plus two broader
    /// checks.
    /// </summary>
    public interface IStatutContainer : IRefObjectContainer<string, string, IStatut>
    {
        IStatut Acceptable { get; }
        IStatut EnCoursEnAgence { get; }
        IStatut EnCoursEnAgenceDevisEnvoye { get; }
        IStatut EnCoursEnConcession { get; }
        IStatut EnCoursWeb { get; }
        IStatut EnMontage { get; }
        IStatut TransfereEnAgence { get; }
        IStatut SansSuiteConcession { get; }

        /// <summary>
        /// Indique si un statut est un statut acceptable par le client
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est acceptable, false sinon</returns>
        bool EstAcceptable(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le code d'un statut acceptable
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code d'un statut acceptable, false sinon</returns>
        bool EstAcceptable(string statutCode);

        /// <summary>
        /// Indique si un statut est un statut non bloquant
        /// </summary>
        /// <param name="statut"></param>
        /// <returns></returns>
        bool EstEnCours(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le code d'un statut non bloquant
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns></returns>
        bool EstEnCours(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en cours à l'agence
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut à l'agence, false sinon</returns>
        bool EstEnCoursEnAgence(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en cours à l'agence
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut à l'agence, false sinon</returns>
        bool EstEnCoursEnAgence(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en cours à l'agence Devis Envoye
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut à l'agence Devis Envoye, false sinon</returns>
        bool EstEnCoursEnAgenceDevisEnvoye(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en cours à l'agence Devis Envoye
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut à l'agence Devis Envoye, false sinon</returns>
        bool EstEnCoursEnAgenceDevisEnvoye(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en cours à la concession
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut à la concession, false sinon</returns>
        bool EstEnCoursEnConcession(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en cours à la concession
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut à la concession, false sinon</returns>
        bool EstEnCoursEnConcession(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en cours web
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut en cours WEB, false sinon</returns>
        bool EstEnCoursWeb(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en cours WEB
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut en cours WEB, false sinon</returns>
        bool EstEnCoursWeb(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en montage
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut en montage, false sinon</returns>
        bool EstEnMontage(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en montage
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut en montage, false sinon</returns>
        bool EstEnMontage(string statutCode);

        /// <summary>
        ///     Indique si un statut est le statut transférée à l'agence
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>
        ///     True si le statut est le statut transférée à l'agence, false sinon.
        /// </returns>
        bool EstTransfereEnAgence(IStatut statut);

        /// <summary>
        ///     Indique si le code d'un statut est le statut transférée à l'agence
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>
        ///     True si le code est le code du statut transférée à l'agence, false sinon.
        /// </returns>
        bool EstTransfereEnAgence(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut transférée à l'agence est au dessus d'un statut
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>
        /// True si le statut est le statut transférée à l'agence, false sinon.
        /// </returns>
        bool EstTransfereEnAgenceOuPlus(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut transférée à l'agence est au dessus d'un statut
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>
        /// True si le code est le code du statut transférée à l'agence, false sinon.
        /// </returns>
        bool EstTransfereEnAgenceOuPlus(string statutCode);

        /// <summary>
        /// Indique si un statut est le statut en sans suite concession
        /// </summary>
        /// <param name="statut"></param>
        /// <returns>true si le statut est le statut sans suite concession, false sinon</returns>
        bool EstSansSuiteConcession(IStatut statut);

        /// <summary>
        /// Indique si le code d'un statut est le statut en sans suite concession
        /// </summary>
        /// <param name="statutCode"></param>
        /// <returns>true si le code est le code du statut sans suite concession, false sinon</returns>
        bool EstSansSuiteConcession(string statutCode);
    }
}
