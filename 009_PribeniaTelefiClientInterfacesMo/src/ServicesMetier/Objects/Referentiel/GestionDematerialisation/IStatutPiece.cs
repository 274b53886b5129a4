/*
 * Declares a string-keyed status whose only added member is its Libelle.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    public interface IStatutPiece : IRefObject<string, string, IStatutPiece>
    {
        string Libelle { get; }
    }
}
