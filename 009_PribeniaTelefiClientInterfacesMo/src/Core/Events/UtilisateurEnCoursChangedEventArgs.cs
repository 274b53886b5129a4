using System;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Events
{
    /// <summary>
    /// L'utilisateur connecté a changé ; il vaut null après une déconnexion.
    /// </summary>
    public class UtilisateurEnCoursChangedEventArgs : EventArgs
    {
        public UtilisateurEnCoursChangedEventArgs(Utilisateur utilisateur)
        {
            this.Utilisateur = utilisateur;
        }

        public Boolean AUtilisateur
        {
            get { return this.Utilisateur != null; }
        }

        public Utilisateur Utilisateur { get; private set; }
    }
}
