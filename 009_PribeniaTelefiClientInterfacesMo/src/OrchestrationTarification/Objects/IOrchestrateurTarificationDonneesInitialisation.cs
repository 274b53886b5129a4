using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Représente les informations nécessaires à l'initialisation du moteur de tarification.
    /// </summary>
    public interface IOrchestrateurTarificationDonneesInitialisation
    {
        /// <summary>
        /// Data used to pre-fill the pricing session. It is exposed as get-only like every other
        /// member of this contract, so the orchestrator reads it once at start-up and never writes
        /// it back. Together with Canal, Reseau, SocieteGestion and the policy lists, it forms the
        /// input that a new pricing session starts from.
        /// </summary>
        IDemandeDataPourPreSaisie DemandeDataPourPreSaisie { get; }

        /// <summary>
        /// Le canal de vente de l'affaire en cours.
        /// </summary>
        ICanal Canal { get; }

        /// <summary>
        /// Le réseau dans lequel l'affaire s'est créée.
        /// </summary>
        IReseau Reseau { get; }

        /// <summary>
        /// La société de gestion de l'apporteur.
        /// </summary>
        ISocieteGestion SocieteGestion { get; }

        /// <summary>
        /// Le repreneur.
        /// </summary>
        TiersCGA Repreneur { get; }

        /// <summary>
        /// L'apporteur.
        /// </summary>
        Concession Apporteur { get; }

        /// <summary>
        /// Le fournisseur.
        /// </summary>
        TiersCGA Fournisseur { get; }

        /// <summary>
        /// Le marche.
        /// </summary>
        IMarche Marche { get; }

        /// <summary>
        /// La liste des vendeurs.
        /// </summary>
        IList<VendeurEKIP> Vendeurs { get; }

        /// <summary>
        /// Le tiers intermédiaire de vente de l'apporteur.
        /// </summary>
        TiersIntermediaireVente TiersIntermediaireVente { get; }

        /// <summary>
        /// Le TarifBOWrapper de CreationAffaire.
        /// </summary>
        TarifBOWrapper TarifBOWrapper { get; }

        /// <summary>
        /// La liste des polpres.
        /// </summary>
        List<PolitiquePrestation> PolitiquesPrestation { get; }

        /// <summary>
        /// La liste des polpri.
        /// </summary>
        List<PolitiquePrix> PolitiquesPrix { get; }

        /// <summary>
        /// Flag indiquant si l'utilisateur pourra choisir un vendeur.
        /// </summary>
        bool PeutChoisirVendeur { get; }

        /// <summary>
        /// Flag indiquant si l'on doit charger les politiques possibles.
        /// </summary>
        bool DoitChargerPolitiquesPossibles { get; }

        /// <summary>
        /// L'utilisateur
        /// </summary>
        Pribenia.Telefi.Bo.Habilitation.Utilisateur Utilisateur { get; }

        /// <summary>
        /// La personnalisation
        /// </summary>
        Pribenia.Telefi.Bo.Habilitation.Personnalisation Personnalisation { get; }
    }
}
