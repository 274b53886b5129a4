/*
 * A price level named by CodeNiveauPrix, carrying a default rate plus minimum and maximum rates;
 * instances support equality and ordering.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ITrancheNiveauPrix : IEquatable<ITrancheNiveauPrix>, IComparable<ITrancheNiveauPrix>
    {
        string CodeNiveauPrix { get; }

        double TauxDefaut { get; }

        double TauxMax { get; }

        double TauxMin { get; }
    }
}
