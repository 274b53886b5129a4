/*
 * Carries the new connection mode to the business service in an event, storing only the connected
 * flag and deriving the disconnected flag from it.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// Bascule entre les modes connecté et déconnecté au service métier.
    /// </summary>
    public class ConnectionModeChangedEventArgs : EventArgs
    {
        public ConnectionModeChangedEventArgs(Boolean estEnModeConnecteServiceTelefi)
        {
            this.EstEnModeConnecteServiceTelefi = estEnModeConnecteServiceTelefi;
        }

        public Boolean EstEnModeConnecteServiceTelefi { get; private set; }

        public Boolean EstEnModeDeconnecteServiceTelefi
        {
            // Always the opposite of the stored flag, so the two properties can never disagree.
            get { return this.EstEnModeConnecteServiceTelefi == false; }
        }
    }
}
