/*
 * Describes an agency reference entry: a non-null label plus its services, held as a list of
 * string codes rather than as service objects.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille
{
    public interface IAgence : IRefObject<string, string, IAgence>
    {
        [NotNull]
        string Libelle { get; }

        /// <summary>
        /// Liste des services d'une agence
        /// </summary>
        IList<string> ListCodeService { get; }
    }
}
