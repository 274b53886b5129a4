using System;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// L'environnement du serveur auquel le client est connecté vient d'être connu.
    /// </summary>
    public class EnvironnementServeurChangedEventArgs : EventArgs
    {
        public EnvironnementServeurChangedEventArgs(EnvironnementServeur environnementServeurEnCours)
        {
            this.EnvironnementServeurEnCours = environnementServeurEnCours;
        }

        public EnvironnementServeur EnvironnementServeurEnCours { get; private set; }
    }
}
