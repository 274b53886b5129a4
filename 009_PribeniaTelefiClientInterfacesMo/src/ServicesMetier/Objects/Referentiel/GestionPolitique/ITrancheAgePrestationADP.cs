/*
 * Declares a string-keyed age band with AgeMin, AgeMax, a label and an int Range. It tests whether
 * the band belongs to a market and whether it matches given bounds within a market.
 */
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITrancheAgePrestationADP : IRefObject<string, string, ITrancheAgePrestationADP>
    {
        int AgeMax { get; }
        int AgeMin { get; }
        string Libelle { get; }
        Range<int> Range { get; }
        bool EstTrancheAgeADPPourMarche(IMarche marche);
        bool EstTrancheAgeADPPourMarche(string marcheCode);
        bool EstTrancheAgePourBornes(int ageMin, int ageMax, IMarche marche);
    }
}
