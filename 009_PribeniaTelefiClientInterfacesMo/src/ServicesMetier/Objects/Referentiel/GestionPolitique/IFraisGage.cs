/*
 * Declares a string-keyed fee object. It has exoneration and payable flags, a label, a double
 * Montant, a NombreMois, and a validity period held as a DateTime Range.
 */
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface IFraisGage : IRefObject<string, string, IFraisGage>
    {
        bool EstExonere { get; }
        bool EstPayant { get; }
        string Libelle { get; }
        double Montant { get; }
        int NombreMois { get; }
        Range<System.DateTime> PeriodeValidite { get; }
    }
}
