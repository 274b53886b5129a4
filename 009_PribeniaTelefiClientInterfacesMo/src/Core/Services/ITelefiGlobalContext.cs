/*
 * Shared client state: the connected user, the current mount mode with its concession, market,
 * network and channel, the screen mode, and the link to the business service. Callers read this
 * state through getters and change it only through the Definit, PasseEn and ModeTest methods. Six
 * events let other parts react to changes instead of polling, and most carry the new value in
 * their arguments.
 */
using System;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Services
{
    /// <summary>
    /// Contexte global du client : utilisateur connecté, mode de montage de dossier (concession,
    /// pour le compte de, canal d'acquisition), mode connecté ou déconnecté au service métier.
    /// </summary>
    public interface ITelefiGlobalContext
    {
        event EventHandler<ConnectionModeChangedEventArgs> ConnectionModeChanged;

        /// <summary>
        /// Reported as an EnvironnementServeur value, although DefinitEnvironnementServeur receives
        /// the environment as a String.
        /// </summary>
        event EventHandler<EnvironnementServeurChangedEventArgs> EnvironnementServeurChanged;

        event EventHandler<ModeEcranChangedEventArgs> ModeEcranChanged;

        /// <summary>
        /// The arguments hold only a Boolean, and no property here exposes the test mode, so a
        /// component that needs it must track this event.
        /// </summary>
        event EventHandler<ModeTestChangedEventArgs> ModeTestChanged;

        /// <summary>
        /// The arguments carry the same nine flags as the EstEnMode properties below (all except
        /// the connected and disconnected pair), so a handler can read the new mode straight from
        /// them.
        /// </summary>
        event EventHandler<MontageDossierModeChangedEventArgs> MontageDossierModeChanged;

        /// <summary>
        /// The arguments may hold a null user; their AUtilisateur mirrors AUtilisateurEnCours here.
        /// </summary>
        event EventHandler<UtilisateurEnCoursChangedEventArgs> UtilisateurEnCoursChanged;

        Boolean AConcessionEnCours { get; }

        Boolean AMarcheEnCours { get; }

        Boolean AUtilisateurEnCours { get; }

        ICanal CanalEnCours { get; }

        Concession ConcessionEnCours { get; }

        Boolean EstEnModeAgence { get; }

        Boolean EstEnModeAnonyme { get; }

        Boolean EstEnModeConcession { get; }

        Boolean EstEnModeConcessionMultiSite { get; }

        Boolean EstEnModeConnecteAuServiceMetierTelefi { get; }

        Boolean EstEnModeDeconnecteAuServiceMetierTelefi { get; }

        Boolean EstEnModePourLeCompteDe { get; }

        Boolean EstEnModePourLeCompteDUnCanalAcquisitionInterne { get; }

        Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebDirect { get; }

        Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect { get; }

        Boolean EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire { get; }

        /// <summary>
        /// The only settable member; every other property is read-only and changes only through the
        /// methods below.
        /// </summary>
        Int64? IdTarifEnCoursModif { get; set; }

        IMarche MarcheEnCours { get; }

        /// <summary>
        /// Its changes are announced through ModeEcranChanged, whose arguments carry a ModeEcran
        /// value of the same type.
        /// </summary>
        ModeEcran ModeEcranEnCours { get; }

        Personnalisation PersonnalisationUtilisateur { get; }

        Boolean PeutChosirCompte { get; }

        Boolean PeutUtiliserModeConcession { get; }

        Boolean PeutUtiliserModePourLeCompteDe { get; }

        Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisition { get; }

        Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionInterne { get; }

        Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebDirect { get; }

        Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionWebIndirect { get; }

        Boolean PeutUtiliserModePourLeCompteDUnCanalAcquisitionDerogatoire { get; }

        IReseau ReseauEnCours { get; }

        ISocieteGestion SocieteGestionEnCours { get; }

        TiersIntermediaireVente TiersIntermediaireVenteEnCours { get; }

        Utilisateur UtilisateurEnCours { get; }

        /// <summary>
        /// L'environnement n'est défini qu'une fois : un second appel est sans effet.
        /// </summary>
        void DefinitEnvironnementServeur(String environnementServeur);

        void DefinitUtilisateurConnecte(Utilisateur utilisateur);

        void DefinitUtilisateurPersonnalisation(Personnalisation personnalisation);

        void ModeTestActive();

        void ModeTestDesactive();

        void PasseEnModeConcession();

        void PasseEnModeConnecte();

        void PasseEnModeDeconnecte();

        /// <summary>
        /// Takes only a concession and a market, unlike the channel methods below, which also need
        /// a channel, a management company, a network and an apporteur concession.
        /// </summary>
        void PasseEnModePourLeCompteDe(Concession concession, IMarche marche);

        /// <summary>
        /// The only channel method that also receives a TiersIntermediaireVente; that value is
        /// exposed as TiersIntermediaireVenteEnCours.
        /// </summary>
        void PasseEnModePourLeCompteDUnCanalAcquisitionInterne(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche, TiersIntermediaireVente tiersIntermediaireVenteEnCours);

        void PasseEnModePourLeCompteDUnCanalAcquisitionWebDirect(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche);

        void PasseEnModePourLeCompteDUnCanalAcquisitionWebIndirect(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche);

        void PasseEnModePourLeCompteDUnCanalAcquisitionDerogatoire(ICanal canal, ISocieteGestion societeGestion, IReseau reseau, Concession apporteur, IMarche marche);

        void SurchargeUtilisateurEnCours(Utilisateur utilisateurSurcharge);
    
        Boolean EstExpert { get; }
    }
}
