using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Contient un référentiel d'un tiers
    /// </summary>
    public interface IReferentielTiers
    {
        /// <summary>
        /// La liste des civilités
        /// </summary>
        IList<ICivilite> Civilites { get; set; }

        /// <summary>
        /// La liste des contrats de travail
        /// </summary>
        IList<IContratTravail> ContratsTravail { get; set; }

        /// <summary>
        /// La liste des professions
        /// </summary>
        IList<IProfession> Professions { get; set; }

        /// <summary>
        /// Liste des secteurs
        /// </summary>
        IList<ISecteur> Secteurs { get; set; }

        /// <summary>
        /// Liste des situations familiales
        /// </summary>
        IList<ISituationFamiliale> SituationFamiliale { get; set; }

        /// <summary>
        /// La liste des types de role tiers
        /// </summary>
        IList<ITypeRelationTiers> TypeRelationTiers { get; set; }

        /// <summary>
        /// La liste des types contractant
        /// </summary>
        IList<ITypeContractant> TypesContractant { get; set; }
    }
}
