using System;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// Le mode d'affichage suit la résolution de la fenêtre.
    /// </summary>
    public class ModeEcranChangedEventArgs : EventArgs
    {
        public ModeEcranChangedEventArgs(ModeEcran modeEcran)
        {
            this.ModeEcran = modeEcran;
        }

        public ModeEcran ModeEcran { get; private set; }
    }
}
