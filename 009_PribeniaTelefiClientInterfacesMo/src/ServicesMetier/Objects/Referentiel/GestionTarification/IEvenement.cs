/*
 * Describes an event entry with a label, a validity date range, a free-usage flag and a mail body
 * label, the only member here marked as possibly null.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IEvenement : IRefObject<string, string, IEvenement>
    {
        [NotNull]
        string Libelle { get; }
        
        [NotNull]
        Range<DateTime> PlageValidite { get; }

        [NotNull]
        bool UsageLibre { get; }

        [CanBeNull]
        string LibelleCorpsMail { get; }
    }
}
