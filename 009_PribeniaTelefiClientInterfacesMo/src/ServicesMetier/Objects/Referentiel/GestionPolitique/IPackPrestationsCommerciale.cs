/*
 * Declares a string-keyed pack holding a List of PrestationCommerciale items. It has nullable
 * start and end dates of commercialisation, so either end of the period may be open.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IPackPrestationsCommerciale : IRefObject<string, string, IPackPrestationsCommerciale>
    {
        DateTime? DateDebutCommercialisation { get; }
        DateTime? DateFinCommercialisation { get; }
        List<PrestationCommerciale> PrestationsCommerciales { get; }
    }
}
