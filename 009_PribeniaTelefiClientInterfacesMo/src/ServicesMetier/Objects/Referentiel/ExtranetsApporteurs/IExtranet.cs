using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.ExtranetsApporteurs
{
    /// <summary>
    /// Cette interface permet de définir la structure associée à un extranet.
    /// </summary>
    public interface IExtranet : IRefObject<string, string, IExtranet>
    {
        /// <summary>
        /// The network codes this extranet is attached to; a set, so a code is listed only once.
        /// </summary>
        HashSet<string> ReseauCodes { get; }

        string SocieteGestionCode { get; }

        string Titre1 { get; }

        string Titre2 { get; }

        string Url { get; }
    }
}
