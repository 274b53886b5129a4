/*
 * Carries a snapshot of nine mount-mode flags to handlers of the mode-change event. Each flag is
 * set only by the constructor and has a private setter, so a handler reads the state as it was
 * when the event was raised. Nothing in the class checks whether the flags contradict each other,
 * and no flag is derived from another.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// Changement du mode de montage de dossier (concession, agence, anonyme, pour le compte de, canal
    /// d'acquisition).
    /// </summary>
    public class MontageDossierModeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// All nine parameters are Booleans passed by position. Swapping two arguments still
        /// compiles and silently swaps two modes, so callers must keep this exact order.
        /// </summary>
        public MontageDossierModeChangedEventArgs(
            Boolean estEnModeConcession,
            Boolean estEnModeAgence,
            Boolean estEnModeConcessionMultiSite,
            Boolean estEnModeAnonyme,
            Boolean estEnModePourLeCompteDe,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionInterne,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionWebIndirect,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionWebDirect,
            Boolean estEnModePourLeCompteDUnCanalAcquisitionDerogatoire)
        {
            this.EstEnModeConcession = estEnModeConcession;
            this.EstEnModeAgence = estEnModeAgence;
            this.EstEnModeConcessionMultiSite = estEnModeConcessionMultiSite;
            this.EstEnModeAnonyme = estEnModeAnonyme;
            this.EstEnModePourLeCompteDe = estEnModePourLeCompteDe;
            this.EstEnModePourLeCompteDUnCanalAcquisitionInterne = estEnModePourLeCompteDUnCanalAcquisitionInterne;
            this.EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect = estEnModePourLeCompteDUnCanalAcquisitionWebIndirect;
            this.EstEnModePourLeCompteDUnCanalAcquisitionWebDirect = estEnModePourLeCompteDUnCanalAcquisitionWebDirect;
            this.EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire = estEnModePourLeCompteDUnCanalAcquisitionDerogatoire;
        }

        public Boolean EstEnModeConcession { get; private set; }

        public Boolean EstEnModeAgence { get; private set; }

        public Boolean EstEnModeConcessionMultiSite { get; private set; }

        public Boolean EstEnModeAnonyme { get; private set; }

        /// <summary>
        /// Set independently of the four channel flags below, so a handler must test the specific
        /// flag it cares about.
        /// </summary>
        public Boolean EstEnModePourLeCompteDe { get; private set; }

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionInterne { get; private set; }

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebIndirect { get; private set; }

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionWebDirect { get; private set; }

        public Boolean EstEnModePourLeCompteDUnCanalAcquisitionDerogatoire { get; private set; }
    }
}
