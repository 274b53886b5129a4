using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Natural person declared as beneficial owner.
    /// </summary>
    public interface IBeneficiaireEffectifPersonnePhysique
    {
        /// <summary>
        /// Position of the owner in the list of the contract party.
        /// </summary>
        Int32 Index { get; set; }
        Boolean EstDirigeant { get; set; }
        ICivilite Civilite { get; set; }
        String Nom { get; set; }
        String NomJeuneFille { get; set; }
        String Prenom { get; set; }
        /// <summary>
        /// Nullable so an owner can be kept before the date is entered.
        /// </summary>
        DateTime? DateNaissance { get; set; }
        /// <summary>
        /// No setter: the birth place object is owned by the owner and changed in place.
        /// </summary>
        ILieuNaissance LieuNaissance { get; }
        /// <summary>
        /// Holding share; null means not entered.
        /// </summary>
        Double? PourcentageDetention { get; set; }
        // Cerains bénéficiaires peuvent avoir le même nom/prénom/date
        // Il faut donc pouvoir identifier les bénéficiaires qui proviennent des sources de données client ou pas
        bool EstSourceClient { get; set; }
    }
}
