/*
 * Declares the country container: the France accessor and checks, lookups by ISO code rather than
 * by key, and the list of SEPA countries.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IPaysContainer : IRefObjectContainer<string, string, IPays>
    {
        IPays France { get; }

        bool EstFrance(IPays pays);

        bool EstFrance(string paysCode);

        IPays GetPaysByCodeIso(string codeIso);

        bool TryGetPaysByCodeIso(string codeIso, out IPays pays);

        /// <summary>
        /// The Obsolete attribute makes each call site raise a build warning that shows this
        /// message.
        /// </summary>
        [System.Obsolete("Retravailler le référentiel pays afin de pouvoir faire en 0(1) la recherche d'un pays pour un iban au lieu de O(n)!!!!")]
        IList<IPays> GetAllSEPA();
    }
}
