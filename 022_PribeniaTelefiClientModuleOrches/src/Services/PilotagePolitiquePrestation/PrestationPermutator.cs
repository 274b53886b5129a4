/*
 * When the contractant and co-contractant are swapped, moves the user's benefit choices so each
 * person keeps their own. Each contractant state is paired with the co-contractant state of the
 * same benefit code, and only their user-made selections are exchanged; the states and their
 * available values stay with their party. The per-party selection and applicability flags are then
 * swapped, and the changed paths are recorded in the PropertyChangerResult for later steps.
 */
using System;
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Lors de la permutation du contractant et du cocontractant, échange les choix de prestations des deux
    /// tiers, pour que chaque personne garde les siens.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.ImplementationOnly)]
    public class PrestationPermutator
    {
        /// <summary>
        /// Supplies TypesApplicationPrestation, which tells contractant states from co-contractant
        /// states.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public PrestationPermutator(IReferentielRepository referentielRepository)
        {
            // A null repository fails at construction rather than on the first permutation.
            ReferentielRepository = referentielRepository ?? throw new ArgumentNullException(nameof(referentielRepository));
        }

        public void PermuteContractantCoContractant(IDemande demande, PropertyChangerResult result, IMetaDonneesPolitiquePrestationManipulateur metaDonneesManipulateur)
        {
            // Without current states the method returns before anything is swapped, flags
            // included.
            if (metaDonneesManipulateur.EtatEnCours == null)
            {
                return;
            }

            var typesApplication = ReferentielRepository.TypesApplicationPrestation;
            // ToList materialises the contractant states once, before any exchange starts.
            foreach (var etatContractant in metaDonneesManipulateur.EtatEnCours.Where(pe => typesApplication.EstContractant(pe.Metadata.TypeApplicationPrestation)).ToList())
            {
                // Pairing is by benefit code with an ordinal comparison; if several co-contractant
                // states share the code, only the first is used.
                var etatCoContractant = metaDonneesManipulateur.EtatEnCours.FirstOrDefault(pe => typesApplication.EstCoContractant(pe.Metadata.TypeApplicationPrestation)
                                                                                                && string.Equals(pe.Metadata.Code, etatContractant.Metadata.Code));
                // A contractant state with no partner of the same code keeps its choices.
                if (etatCoContractant != null)
                {
                    Echange(etatContractant, etatCoContractant);
                }
            }

            // Each pair of per-party flags is exchanged through a temporary; both assignments of a
            // pair are needed, or both parties would end with the same value.
            var aSelectionnerContractant = metaDonneesManipulateur.ASelectionnerPrestationPourContractant;
            metaDonneesManipulateur.ASelectionnerPrestationPourContractant = metaDonneesManipulateur.ASelectionnerPrestationPourCoContractant;
            metaDonneesManipulateur.ASelectionnerPrestationPourCoContractant = aSelectionnerContractant;

            var aSelectionnerSeniorContractant = metaDonneesManipulateur.ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant;
            metaDonneesManipulateur.ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant = metaDonneesManipulateur.ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant;
            metaDonneesManipulateur.ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant = aSelectionnerSeniorContractant;

            var estApplicableContractant = metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourContractantApplicable;
            metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourContractantApplicable = metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCoContractantApplicable;
            metaDonneesManipulateur.EstPrestationAssuranceDePersonnePourCoContractantApplicable = estApplicableContractant;

            // Records the states and the two general selection flags as changed, so callers
            // consulting the result know to refresh them.
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.EtatEnCours);
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourContractant);
            result.AddPropertyChange(d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationPourCoContractant);
        }

        /// <summary>
        /// Échange les choix de l'utilisateur entre les états d'une même prestation des deux tiers.
        /// </summary>
        private static void Echange(IPrestationEtat premier, IPrestationEtat second)
        {
            // The selected and forced-deselected flags move together, so a benefit chosen or
            // explicitly refused by one person follows that person.
            var estSelectionneeParUtilisateur = premier.EstSelectionneeParUtilisateur;
            premier.EstSelectionneeParUtilisateur = second.EstSelectionneeParUtilisateur;
            second.EstSelectionneeParUtilisateur = estSelectionneeParUtilisateur;

            var forceDeselectionneeParUtilisateur = premier.ForceDeselectionneeParUtilisateur;
            premier.ForceDeselectionneeParUtilisateur = second.ForceDeselectionneeParUtilisateur;
            second.ForceDeselectionneeParUtilisateur = forceDeselectionneeParUtilisateur;

            // For each of the five value lists, only the user-selected value moves.
            Echange(premier.Couvertures, second.Couvertures);
            Echange(premier.Franchises, second.Franchises);
            Echange(premier.Garanties, second.Garanties);
            Echange(premier.NiveauxPrix, second.NiveauxPrix);
            Echange(premier.TranchesAge, second.TranchesAge);
        }

        private static void Echange<T>(IListDeValeur<T> premiere, IListDeValeur<T> seconde) where T : ICodeLibelle<T>
        {
            // Swaps through a temporary; a null selection on one side simply moves to the other
            // side.
            var valeur = premiere.ValeurSelectionneeParUtilisateur;
            premiere.ValeurSelectionneeParUtilisateur = seconde.ValeurSelectionneeParUtilisateur;
            seconde.ValeurSelectionneeParUtilisateur = valeur;
        }
    }
}
