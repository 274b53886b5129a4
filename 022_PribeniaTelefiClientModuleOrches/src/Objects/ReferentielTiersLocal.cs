/*
 * Plain holder for the reference lists describing one tiers party, such as civilities, professions
 * and family situations; every property is settable and stays null until assigned.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// ReferentielDemandeLocal creates one of these per role.
    /// </summary>
    public class ReferentielTiersLocal : IReferentielTiers
    {
        public IList<ICivilite> Civilites { get; set; }
        public IList<IContratTravail> ContratsTravail { get; set; }
        public IList<IProfession> Professions { get; set; }
        public IList<ISecteur> Secteurs { get; set; }
        public IList<ISituationFamiliale> SituationFamiliale { get; set; }
        public IList<ITypeRelationTiers> TypeRelationTiers { get; set; }
        public IList<ITypeContractant> TypesContractant { get; set; }
    }
}
