using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for management companies; SocieteGestionParDefaut is separate from the four named
    /// companies.
    /// </summary>
    public interface ISocieteGestionContainer : IRefObjectContainer<string, string, ISocieteGestion>
    {
        /// <summary>
        /// Retourner la société de gestion MIREREX
        /// </summary>
        ISocieteGestion MIREREX { get; }

        /// <summary>
        /// Retourner la société de gestion PRS
        /// </summary>
        ISocieteGestion PRS { get; }

        /// <summary>
        /// Retourner la société de gestion SEF
        /// </summary>
        ISocieteGestion SEF { get; }

        /// <summary>
        /// Retourner la société de gestion par défaut
        /// </summary>
        ISocieteGestion SocieteGestionParDefaut { get; }

        /// <summary>
        /// Retourner la société de gestion TEP
        /// </summary>
        ISocieteGestion TEP { get; }

        /// <summary>
        /// Each named company has an object-based and a code-based check.
        /// </summary>
        bool EstMIREREX(ISocieteGestion societeGestion);
        bool EstMIREREX(string societeGestionCode);
        bool EstPRS(ISocieteGestion societeGestion);
        bool EstPRS(string societeGestionCode);
        bool EstSEF(ISocieteGestion societeGestion);
        bool EstSEF(string societeGestionCode);
        bool EstTEP(ISocieteGestion societeGestion);
        bool EstTEP(string societeGestionCode);
    }
}
