/*
 * Declares a channel reference object that refers to an origine, a campagne and a descriptif
 * campagne, by object or by code. It also carries a default apporteur code, an ECanalType, and a
 * check of whether it is active at a given date.
 */
using System;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ICanal : IRefObject<string, string, ICanal>
    {
        bool AApporteurTiersCGACodeParDefaut { get; }
        string ApporteurTiersCGACodeParDefaut { get; }
        string CampagneCode { get; }
        string DescriptifCampagneCode { get; }
        string Libelle { get; }
        string OrigineCode { get; }
        ECanalType Type { get; }
        bool EstActifALaDate(DateTime date);
        bool EstPourCampagne(ICampagne campagne);
        bool EstPourCampagne(string campagneCode);
        bool EstPourDescriptifCampagne(IDescriptifCampagne descriptifCampagne);
        bool EstPourDescriptifCampagne(string descriptifCampagneCode);
        bool EstPourOrigine(IOrigine origine);
        bool EstPourOrigine(string origineCode);
        /// <summary>
        /// The four EstType predicates correspond to the four inclus flags taken by the list
        /// queries of ICanalContainer.
        /// </summary>
        bool EstTypeInterne();
        bool EstTypeWebDirect();
        bool EstTypeWebIndirect();
        bool EstTypeDerogatoire();
    }
}
