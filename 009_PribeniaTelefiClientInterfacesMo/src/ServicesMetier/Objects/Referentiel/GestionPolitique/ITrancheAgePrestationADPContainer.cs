/*
 * Declares the age-band container with four named bands and a test for the senior automobile band.
 * It gives a default band per market and lists bands by market or by age bounds within a market.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ITrancheAgePrestationADPContainer : IRefObjectContainer<string, string, ITrancheAgePrestationADP>
    {
        ITrancheAgePrestationADP Tranche18AnsAuto { get; }
        ITrancheAgePrestationADP Tranche18AnsLoisir { get; }
        ITrancheAgePrestationADP Tranche18AnsMoto { get; }
        ITrancheAgePrestationADP TrancheSeniorAuto { get; }
        bool EstTrancheSeniorAuto(ITrancheAgePrestationADP tranche);
        bool EstTrancheSeniorAuto(string trancheCode);
        ITrancheAgePrestationADP GetTrancheAgeParDefaut(IMarche marche);
        List<ITrancheAgePrestationADP> GetTranchesAges(string marcheCode);
        /// <summary>
        /// The string overload returns List while this IMarche overload returns IList. Switching
        /// between them may require changing variable types.
        /// </summary>
        IList<ITrancheAgePrestationADP> GetTranchesAges(IMarche marche);
        List<ITrancheAgePrestationADP> GetTranchesAges(int ageMin, int ageMax, IMarche marche);
    }
}
