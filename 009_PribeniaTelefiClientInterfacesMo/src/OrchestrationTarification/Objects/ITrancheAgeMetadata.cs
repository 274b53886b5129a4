/*
 * An age band with a code and a label, whose bounds come from Tranche; bands support equality
 * checks and ordering.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.Common;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ITrancheAgeMetadata : ICodeLibelle<ITrancheAgeMetadata>, IEquatable<ITrancheAgeMetadata>, IComparable<ITrancheAgeMetadata>
    {
        Range<int> Tranche { get; }
    }
}
