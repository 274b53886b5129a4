/*
 * Declares channel lookups. One resolves a single ICanal from an origine, campagne, descriptif and
 * date. Three list queries return channels active at a date, chosen by type flags and optionally
 * narrowed by origine and then campagne.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    public interface ICanalContainer : IRefObjectContainer<string, string, ICanal>
    {
        ICanal Get(IOrigine origine, ICampagne campagne, IDescriptifCampagne descriptifCampagne, DateTime date);
        /// <summary>
        /// All three list methods take the flags in the same order: interne, web indirect, web
        /// direct, derogatoire. Keep that order when adding a type.
        /// </summary>
        IList<ICanal> GetAllActiveDeTypes(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, DateTime date);
        IList<ICanal> GetAllActiveDeTypesEtOrigine(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, IOrigine origine, DateTime date);
        IList<ICanal> GetAllActiveDeTypesEtOrigineEtCampagne(bool inclusInterne, bool inclusWebIndirect, bool inclusWebDirect, bool inclusDerogatoire, IOrigine origine, ICampagne campagne, DateTime date);
    }
}
