/*
 * A parameter reference object whose DateValeur is nullable, so a parameter can carry no date.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel
{
    public interface IParametre : IRefObject<string, string, IParametre>
    {
        DateTime? DateValeur { get; }
    }
}
