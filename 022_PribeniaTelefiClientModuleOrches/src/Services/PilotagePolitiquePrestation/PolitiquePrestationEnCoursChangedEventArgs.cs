/*
 * Event data for a change of the current price policy: the policy now in effect, which may be
 * null, and the change result, both fixed at construction.
 */
using System;

using Pribenia.Telefi.Bo.PolPresta;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    public class PolitiquePrestationEnCoursChangedEventArgs : EventArgs
    {
        public readonly PolitiquePrestation PolitiquePrestationEnCours;
        public readonly PropertyChangerResult Result;

        public PolitiquePrestationEnCoursChangedEventArgs(PolitiquePrestation politiquePrestationEnCours, PropertyChangerResult result)
        {
            this.PolitiquePrestationEnCours = politiquePrestationEnCours;
            this.Result = result;
        }

        /// <summary>
        /// False when the change left no current policy.
        /// </summary>
        public Boolean ADefinitPolitiquePrestationEnCours => this.PolitiquePrestationEnCours != null;
    }
}
