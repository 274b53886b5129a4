namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using Caliburn.ModelFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// Modèle de vue <see cref="UtilisateurModel"/>
    /// </summary>
    public class UtilisateurModel : ModelAbstractBase
    {
        #region Propriétés

        /// <summary>
        /// Each user field is an independent definition with a null default. NomComplet is stored
        /// separately and is never built from Nom and Prenom here, so changing one does not update
        /// the other.
        /// </summary>
        private static readonly IPropertyDefinition<string> LoginProperty = Property<UtilisateurModel, string>(x => x.Login);
        private static readonly IPropertyDefinition<string> NomProperty = Property<UtilisateurModel, string>(x => x.Nom);
        private static readonly IPropertyDefinition<string> NomCompletProperty = Property<UtilisateurModel, string>(x => x.NomComplet);
        private static readonly IPropertyDefinition<string> PrenomProperty = Property<UtilisateurModel, string>(x => x.Prenom);

        /// <summary>
        /// Récupère ou fixe le login de l'utilisateur
        /// </summary>
        public string Login
        {
            get
            {
                return GetValue(LoginProperty);
            }

            set
            {
                // The login is kept as given, with no trimming or case change. Comparisons
                // elsewhere see exactly this value.
                SetValue(LoginProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le nom de l'utilisateur
        /// </summary>
        public string Nom
        {
            get
            {
                return GetValue(NomProperty);
            }

            set
            {
                SetValue(NomProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le nom complet de l'utilisateur
        /// </summary>
        public string NomComplet
        {
            get
            {
                return GetValue(NomCompletProperty);
            }

            set
            {
                // Because NomComplet is set on its own, anyone filling Nom or Prenom must also set
                // it, or a list showing it will go out of date.
                SetValue(NomCompletProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe le prénom de l'utilisateur
        /// </summary>
        public string Prenom
        {
            get
            {
                return GetValue(PrenomProperty);
            }

            set
            {
                SetValue(PrenomProperty, value);
            }
        }

        #endregion
    }
}
