/*
 * Declares the financing approach container with two named approaches, Budget and Duree, and a
 * check for each that takes the entry or its string code. It also offers a lookup of the approach
 * that follows a given one. That lookup is marked as possibly returning null, so callers must
 * handle the case where there is no next approach.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface ITypeApprocheFinancementContainer : IRefObjectContainer<string, string, ITypeApprocheFinancement>
    {
        ITypeApprocheFinancement Budget { get; }
        ITypeApprocheFinancement Duree { get; }
        bool EstUneApprocheBudget(ITypeApprocheFinancement approcheFinancement);
        bool EstUneApprocheBudget(string approcheFinancementCode);
        bool EstUneApprocheDuree(ITypeApprocheFinancement approcheFinancement);
        bool EstUneApprocheDuree(string approcheFinancementCode);

        /// <summary>
        /// Retourne l'approche financement suivante <paramref name="approcheFinancement"/>
        /// </summary>
        /// <param name="approcheFinancement"></param>
        /// <returns></returns>
        [CanBeNull]
        ITypeApprocheFinancement GetApprocheSuivante(ITypeApprocheFinancement approcheFinancement);
    }
}
