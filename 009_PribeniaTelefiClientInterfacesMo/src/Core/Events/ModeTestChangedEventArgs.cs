using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// Activation ou désactivation du mode test en production.
    /// </summary>
    public class ModeTestChangedEventArgs : EventArgs
    {
        public ModeTestChangedEventArgs(Boolean modeTestActive)
        {
            this.ModeTestActive = modeTestActive;
        }

        public Boolean ModeTestActive { get; private set; }
    }
}
