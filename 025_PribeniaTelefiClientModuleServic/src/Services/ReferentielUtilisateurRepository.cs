/*
 * Keeps the current user's price policies and service policies in two lists and reloads them
 * whenever the global context reports that the current user has changed. The constructor
 * subscribes to that event, so the lists follow the user without callers having to act.
 * RefreshAllContainer can also be called directly, and it reads the user from the same context.
 * Until the first refresh or event, both lists are null; after any refresh they hold either the
 * service results or empty lists.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    using System;
    using System.Collections.Generic;
    using Bo.Habilitation;
    using Bo.PolPresta;
    using Bo.PolPrix;
    using global::Common.Logging;
    using Infrastructure.InversionOfControl;
    using Infrastructure.RefObjects;
    using Infrastructure.ServiceLocation;
    using Interfaces.Modules.Core.Events;
    using Interfaces.Modules.Core.Services;
    using Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
    using Interfaces.Modules.ServicesMetier.Services;
    /// <summary>
    /// Registered as a singleton, so one shared instance holds the lists and one event subscription
    /// for the whole client.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, typeof(IReferentielUtilisateurRepository))]
    public class ReferentielUtilisateurRepository : IReferentielUtilisateurRepository
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        

        /// <summary>
        /// This context supplies the current user and raises the user-changed event that drives the
        /// refresh.
        /// </summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        private readonly RefObjectContainerRefresher Refresher;

        public ReferentielUtilisateurRepository(ITelefiGlobalContext telefiGlobalContext, RefObjectContainerRefresher refresher, ICategoriePieceContainer categoriePieceContainer, IPieceContainer pieceContainer)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (refresher == null)
            {
                throw new ArgumentNullException("refresher");
            }

            if (categoriePieceContainer == null)
            {
                throw new ArgumentNullException("categoriePieceContainer");
            }

            if (pieceContainer == null)
            {
                throw new ArgumentNullException("pieceContainer");
            }

            this.TelefiGlobalContext = telefiGlobalContext;
            this.Refresher = refresher;
            // The subscription is made once, here, and this class never removes it.
            this.TelefiGlobalContext.UtilisateurEnCoursChanged += this.UtilisateurEnCoursChanged;
        }

        /// <summary>
        /// This is null until the first refresh; afterwards it holds whatever the service returned,
        /// or an empty list when there is no user.
        /// </summary>
        public List<PolitiquePrix> PolitiquesPrix { get; private set; }

        public List<PolitiquePrestation> PolitiquesPrestation { get; private set; }

        public void RefreshAllContainer()
        {
            Utilisateur utilisateurEnCours = this.TelefiGlobalContext.UtilisateurEnCours;
            this.RefreshAllContainer(utilisateurEnCours);
        }

        /// <summary>
        /// Both lists are always replaced together, so they reflect the same user.
        /// </summary>
        private void RefreshAllContainer(Utilisateur utilisateur)
        {
            if (utilisateur != null)
            {
                // The business service is fetched from the service locator on every refresh
                // instead of being injected.
                var serviceMetier = ServiceLocator.Current.GetInstance<IServiceMetierTelefi>();
                this.PolitiquesPrix = serviceMetier.MontageDossierGetPolitiquePrix(utilisateur);
                this.PolitiquesPrestation = serviceMetier.MontageDossierGetPolitiquePrestation(utilisateur);
            }
            else
            {
                // With no user, for example after a logout, the lists are reset to empty rather
                // than null, so callers can still enumerate them.
                this.PolitiquesPrix = new List<PolitiquePrix>();
                this.PolitiquesPrestation = new List<PolitiquePrestation>();
            }
        }

        private void UtilisateurEnCoursChanged(object sender, UtilisateurEnCoursChangedEventArgs e)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("L'utilisateur en cours a changé: rafraichissement des conteneurs de politiques prix et de politiques de pretations");
            }

            // The user comes from the event arguments rather than being read again from the
            // context.
            this.RefreshAllContainer(e.Utilisateur);
        }
    }
}
