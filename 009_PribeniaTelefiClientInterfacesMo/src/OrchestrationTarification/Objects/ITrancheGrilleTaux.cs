/*
 * One row of a rate grid: the rate Taux for durations between DureeMini and DureeMaxi, with
 * equality and ordering.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ITrancheGrilleTaux : IEquatable<ITrancheGrilleTaux>, IComparable<ITrancheGrilleTaux>
    {
        int DureeMaxi { get; }

        int DureeMini { get; }

        double Taux { get; }
    }
}
