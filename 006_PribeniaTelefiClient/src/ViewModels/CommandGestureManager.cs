/*
 * Turns a gesture value into a maintenance or navigation action: switching between connected and
 * disconnected mode, opening the executable or local data directory in a new process, moving
 * between screens, forcing a garbage collection, or flipping one of the IParametreurLocal flags.
 * The instance is registered as a singleton, gets its context, persister and settings through the
 * constructor, and receives the shell view model later through Initialise. Initialise has to run
 * before Execute handles the screen-navigation or reconnection gestures, since those are the only
 * paths that use _shellViewModel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Common.Logging;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.ViewModels
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.None)]
    public class CommandGestureManager
    {
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Directory of the local persister's file, read once at construction and reused by every
        /// RepertoireData gesture.
        /// </summary>
        private readonly DirectoryInfo LocalDataDirectoryInfo;
        private readonly IParametreurLocal ParametreurLocal;
        private readonly ITelefiGlobalContext TelefiGlobalContext;
        /// <summary>
        /// Null until Initialise is called.
        /// </summary>
        private ShellViewModel _shellViewModel;

        public CommandGestureManager(ITelefiGlobalContext telefiGlobalContext, LocalPersister localPersister,
                                     IParametreurLocal parametreurLocal)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }
            if (localPersister == null)
            {
                throw new ArgumentNullException("localPersister");
            }
            if (parametreurLocal == null)
            {
                throw new ArgumentNullException("parametreurLocal");
            }

            TelefiGlobalContext = telefiGlobalContext;
            LocalDataDirectoryInfo = localPersister.GetFullFilePath().Directory;
            ParametreurLocal = parametreurLocal;
        }

        public void Initialise(ShellViewModel shellViewModel)
        {
            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }
            _shellViewModel = shellViewModel;
        }

        public void Execute(CommandGestureEnum commandGesture)
        {
            // Values without a case match nothing in the switch and do nothing.
            switch (commandGesture)
            {
                case CommandGestureEnum.PasseDeconnecter:
                    Deconnection();
                    break;
                case CommandGestureEnum.PasseConnecter:
                    Reconnection();
                    break;
                case CommandGestureEnum.RepertoireExecutable:
                    AfficherRepertoireExecutable();
                    break;
                case CommandGestureEnum.RepertoireData:
                    AfficherRepertoireData();
                    break;
                case CommandGestureEnum.OuvreEcranSuivant:
                    _shellViewModel.OpenNextScreen();
                    break;
                case CommandGestureEnum.OuvreEcranPrecedent:
                    _shellViewModel.OpenPreviousScreen();
                    break;
                case CommandGestureEnum.ForceGarbageCollection:
                    // WaitForPendingFinalizers lets the finalizers queued by this collection run
                    // before the log entry is written.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Logger.Info("Collection from GarbageCollection forced");
                    break;
                case CommandGestureEnum.DemandeAvecPreSaisieAutomatique:
                    // Each toggle reads the current flag and writes its negation, so sending the
                    // same gesture twice restores the original setting.
                    ParametreurLocal.DemandeAvecPreSaisieAutomatiqueActive = !ParametreurLocal.DemandeAvecPreSaisieAutomatiqueActive;
                    break;

                case CommandGestureEnum.ToggleModeDiagnosticLenteur:
                    ParametreurLocal.ModeDiagnosticLenteurActive = !ParametreurLocal.ModeDiagnosticLenteurActive;
                    break;

                case CommandGestureEnum.ToggleAffichageListePrestations:
                    ParametreurLocal.AfficheListePrestations = !ParametreurLocal.AfficheListePrestations;
                    break;
                case CommandGestureEnum.ToggleAfficheListePaliers:
                    ParametreurLocal.AfficheListePaliers = !ParametreurLocal.AfficheListePaliers;
                    break;
                case CommandGestureEnum.ToggleTraceAppelServiceMetier:
                    ParametreurLocal.TraceAppelServiceMetierTelefi = !ParametreurLocal.TraceAppelServiceMetierTelefi;
                    break;
            }
        }

        private static void OuvrirRepertoire(string repertoire)
        {
            // The directory path is started as the process file name; if starting fails, the
            // exception is logged as a warning and not rethrown, so the gesture ends without an
            // error reaching the caller.
            Process process = new Process {StartInfo = {FileName = repertoire}};
            try
            {
                process.Start();
            }
            catch (Exception exception)
            {
                Logger.Warn(m => m("Un erreur est survenue lors de la tentative d'ouverture du répertoire '{0}'", repertoire),
                            exception);
            }
        }

        private void AfficherRepertoireData()
        {
            OuvrirRepertoire(LocalDataDirectoryInfo.FullName);
        }

        private void AfficherRepertoireExecutable()
        {
            String applicationDirectory = AppDomain.CurrentDomain.GetBaseDirectory();
            OuvrirRepertoire(applicationDirectory);
        }

        private void Deconnection()
        {
            // Already disconnected: nothing to do, so repeating the gesture does not call
            // PasseEnModeDeconnecte again.
            if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                return;
            }

            TelefiGlobalContext.PasseEnModeDeconnecte();
        }

        private void Reconnection()
        {
            // Checks a separate connected flag from the one Deconnection checks; when it is
            // already set, the gesture returns before touching the shell.
            if (TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi)
            {
                return;
            }

            TelefiGlobalContext.PasseEnModeConnecte();
            // After switching to connected mode the shell opens the SaisieLoginMotDePasse screen
            // of Authentification in Core, so this gesture needs Initialise to have run.
            _shellViewModel.OpenScreen("Core", "Authentification", "SaisieLoginMotDePasse");
        }
    }
}
