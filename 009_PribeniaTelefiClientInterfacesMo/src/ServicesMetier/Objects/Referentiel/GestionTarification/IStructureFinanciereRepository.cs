/*
 * Declares the financial structure container with three named structures, Classique,
 * TousLoyersIdentiques and UnPlusUn, and a check for each that takes only the object, with no
 * string-code overload. It also offers a query for active structures given a list of financing
 * types.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IStructureFinanciereRepository : IRefObjectContainer<string, string, IStructureFinanciere>
    {
        
        IStructureFinanciere Classique { get; }
        IStructureFinanciere TousLoyersIdentiques { get; }
        IStructureFinanciere UnPlusUn { get; }
        bool EstClassique(IStructureFinanciere structureFinanciere);
        bool EstTousLoyersIdentiques(IStructureFinanciere structureFinanciere);
        bool EstUnPlusUn(IStructureFinanciere structureFinanciere);
        IList<IStructureFinanciere> GetAllActive(IList<ITypeFinancement> typesFinancement);
    }
}
