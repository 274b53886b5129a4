/*
 * Declares an int-keyed reference object that groups the associated IModele list with a nullable
 * DateImmatriculation and a CodeVIN.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien
{
    public interface IModelesSIV : IRefObject<int, int, IModelesSIV>
    {
        List<IModele> ModelesAssocies { get; }
        System.Nullable<System.DateTime> DateImmatriculation { get; }
        string CodeVIN { get; }
    }
}
