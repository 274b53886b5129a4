/*
 * Counts and optionally times calls to the Téléfi business service, grouped by the screen
 * currently shown. A caller wraps each service call in the IDisposable returned by ProfileCall;
 * disposing it logs the call's duration and increments the shared call counter.
 * DefinitEcranEnCours closes the current screen: it logs the number of calls made since the last
 * change, warns above five, then switches screen and resets the counter. Timing and counting
 * happen only when both the slowness-diagnostic mode and the call-trace setting of
 * IParametreurLocal are on.
 */
using System;
using Pribenia.Tortetec.Technique.PersistanceLocale;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.ComponentsManagement;
using Pribenia.Telefi.Client.Infrastructure.DataAccess;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IServiceMetierTelefiStatsCollector))]
    public class ServiceMetierTelefiStatsCollector : IServiceMetierTelefiStatsCollector
    {
        #region Constants

        /// <summary>
        /// A screen with 6 or more calls triggers the warning; exactly 5 does not, since the test
        /// is strictly greater than.
        /// </summary>
        private const int NB_APPEL_SERVICE_METIER_TELEFI_MAXIMUM_AVANT_AVERTISSEMENT = 5;

        #endregion Constants

        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IParametreurLocal ParametreurLocal;
        private string _ecranCourant;
        private int _nbAppelServiceMetierTelefi;

        #endregion Fields

        #region Constructors

        public ServiceMetierTelefiStatsCollector(IParametreurLocal parametreurLocal)
        {
            if (parametreurLocal == null)
            {
                throw new ArgumentNullException("parametreurLocal");
            }

            ParametreurLocal = parametreurLocal;
            _ecranCourant = string.Empty;
            _nbAppelServiceMetierTelefi = 0;
        }

        #endregion Constructors

        #region Properties

        private bool DoitTracerAppelServiceMetierTelefi
        {
            // Both settings are read on every call, so changing either one takes effect at the
            // next ProfileCall or screen change.
            get { return ParametreurLocal.ModeDiagnosticLenteurActive && ParametreurLocal.TraceAppelServiceMetierTelefi; }
        }

        #endregion Properties

        #region Methods

        public void DefinitEcranEnCours(string ecranCourant)
        {
            if (DoitTracerAppelServiceMetierTelefi)
            {
                Logger.Debug(m => m("Le nombre d'appel au service métier téléfi depuis l'écran '{0}' est de {1}.", _ecranCourant, _nbAppelServiceMetierTelefi));
                if (_nbAppelServiceMetierTelefi > NB_APPEL_SERVICE_METIER_TELEFI_MAXIMUM_AVANT_AVERTISSEMENT)
                {
                    Logger.Warn(m => m("Le nombre d'appel au service métier téléfi depuis l'écran '{0}' semble anormalement élevé ({1} appels).", _ecranCourant, _nbAppelServiceMetierTelefi));
                }
            }

            // The counter is reset whether or not tracing is on.
            _ecranCourant = ecranCourant;

            // Remettre à zéro le nombre d'appel au service métier téléfi
            System.Threading.Interlocked.Exchange(ref _nbAppelServiceMetierTelefi, 0);
        }

        public IDisposable ProfileCall()
        {
            string nomMethode = "<iconnue>";
            bool profil = DoitTracerAppelServiceMetierTelefi;
            if (profil)
            {
                // Skipping two frames leaves out ProfileCall and its direct caller. The loop then
                // climbs while the method name starts with Execute, so the reported name is the
                // first caller outside the Execute helpers. Example: frames ExecuteWrapper,
                // Execute, GetUtilisateur give GetUtilisateur.
                var stack = new System.Diagnostics.StackTrace(2);
                int frameId = 0;
                do
                {
                    System.Reflection.MethodBase method = stack.GetFrame(frameId).GetMethod();
                    frameId++;
                    nomMethode = method.Name;
                }
                while (nomMethode.StartsWith("Execute", StringComparison.Ordinal));
            }

            // When tracing is off, the item gets no stopwatch and no callback, so disposing it
            // neither logs nor counts.
            return new ProfileItem(profil, _ecranCourant, nomMethode, EnregistrementAppelServiceMetierTelefi);
        }

        private void EnregistrementAppelServiceMetierTelefi()
        {
            System.Threading.Interlocked.Increment(ref _nbAppelServiceMetierTelefi);
        }

        #endregion Methods

        #region Nested Types

        /// <summary>
        /// Measures one call from construction to disposal; only an explicit Dispose logs and
        /// counts, and only once.
        /// </summary>
        private sealed class ProfileItem : IDisposable
        {
            private readonly string Ecran;
            private readonly string NomMethode;
            private Action _callbackEnregistrementAppel;
            private bool _disposed;
            private System.Diagnostics.Stopwatch _stopwatch;

            public ProfileItem(bool enabled, string ecran, string nomMethode, Action callbackEnregistrementAppel)
            {
                Ecran = ecran;
                NomMethode = nomMethode;
                if (enabled)
                {
                    _callbackEnregistrementAppel = callbackEnregistrementAppel;
                    _stopwatch = new System.Diagnostics.Stopwatch();
                    _stopwatch.Start();
                }
            }

            ~ProfileItem()
            {
                // Finalization passes false, so fields are cleared but nothing is logged or
                // counted.
                Dispose(false);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            private void Dispose(bool disposing)
            {
                if (_disposed)
                {
                    return;
                }

                if (disposing)
                {
                    if (_stopwatch != null)
                    {
                        _stopwatch.Stop();
                        // The elapsed time prints as seconds with five decimals; for example, 1.5
                        // s prints as 01.50000.
                        Logger.Info(m => m("Appel au service métier Téléfi réalisé (Ecran: '{0}' / Méthode: '{1}' / Temps de l'appel: {2:ss\\.fffff}).", Ecran, NomMethode, _stopwatch.Elapsed));
                    }

                    if (_callbackEnregistrementAppel != null)
                    {
                        _callbackEnregistrementAppel();
                    }
                }

                _stopwatch = null;
                _callbackEnregistrementAppel = null;
                _disposed = true;
            }
        }

        #endregion Nested Types
    }
}
