/*
 * Declares the reprise commitment type container with three named entries, RepriseConcessionnaire,
 * RepriseSocieteGestion and SansReprise, and checks that take an entry or its string code. It also
 * offers a query for the active types given a list of financing types.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeEngagementRepriseRepository : IRefObjectContainer<string, string, ITypeEngagementReprise>
    {
        ITypeEngagementReprise RepriseConcessionnaire { get; }
        ITypeEngagementReprise RepriseSocieteGestion { get; }
        ITypeEngagementReprise SansReprise { get; }
        /// <summary>
        /// EstAvecReprise has no matching named entry; it is a separate check alongside the three
        /// per-entry checks.
        /// </summary>
        bool EstAvecReprise(ITypeEngagementReprise typeEngagementReprise);
        bool EstAvecReprise(string typeEngagementRepriseCode);
        bool EstRepriseConcessionnaire(ITypeEngagementReprise typeEngagementReprise);
        bool EstRepriseConcessionnaire(string typeEngagementRepriseCode);
        bool EstRepriseSocieteGestion(ITypeEngagementReprise typeEngagementReprise);
        bool EstRepriseSocieteGestion(string typeEngagementRepriseCode);
        bool EstSansReprise(ITypeEngagementReprise typeEngagementReprise);
        bool EstSansReprise(string typeEngagementRepriseCode);
        IList<ITypeEngagementReprise> GetAllActive(IList<ITypeFinancement> typesFinancement);
    }
}
