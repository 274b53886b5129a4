namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;

    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;

    /// <summary>
    /// Model of the login screen. It holds the users known on this machine, the test-mode choice,
    /// and separate error flags for the login and for the password, so the view can flag each field
    /// on its own.
    /// </summary>
    public class SaisieLoginMotDePasseModel : AuthentificationModelBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "ConnectionEnModeTest".</summary>
        private static readonly IPropertyDefinition<bool> ConnectionEnModeTestProperty =
           ModelBase.Property<SaisieLoginMotDePasseModel, bool>((x) => x.ConnectionEnModeTest);

        /// <summary>Défini la propriété "ErreurLogin".</summary>
        private static readonly IPropertyDefinition<bool> ErreurLoginProperty =
            ModelBase.Property<SaisieLoginMotDePasseModel, bool>((x) => x.ErreurLogin);

        /// <summary>Défini la propriété "MessageAvantLogin".</summary>
        private static readonly IPropertyDefinition<string> MessageAvantLoginProperty =
            ModelBase.Property<SaisieLoginMotDePasseModel, string>((x) => x.MessageAvantLogin);

        /// <summary>Défini la propriété "MotDePasseEnErreur".</summary>
        private static readonly IPropertyDefinition<bool> MotDePasseEnErreurProperty =
            ModelBase.Property<SaisieLoginMotDePasseModel, bool>((x) => x.MotDePasseEnErreur);

        /// <summary>Défini la propriété "PeutConnectionEnModeTest".</summary>
        private static readonly IPropertyDefinition<bool> PeutConnectionEnModeTestProperty =
           ModelBase.Property<SaisieLoginMotDePasseModel, bool>((x) => x.PeutConnectionEnModeTest);

        /// <summary>Défini la propriété "Utilisateurs".</summary>
        private static readonly IPropertyDefinition<BindableCollection<SaisieLoginMotDePasseViewModel.UtilisateurModel>> UtilisateursProperty =
            ModelBase.Property<SaisieLoginMotDePasseModel, BindableCollection<SaisieLoginMotDePasseViewModel.UtilisateurModel>>((x) => x.Utilisateurs);

        /// <summary>Défini la propriété "EstEnCoursChargementPopupMulti".</summary>
        private static readonly IPropertyDefinition<bool> EstEnCoursChargementPopupMultiProperty =
            ModelBase.Property<SaisieLoginMotDePasseModel, bool>((x) => x.EstEnCoursChargementPopupMulti);

        #endregion

        #region Public Properties

        /// <summary>
        /// Définit si le chargement de la popup multi est en cours
        /// </summary>
        public bool EstEnCoursChargementPopupMulti
        {
            get
            {
                // Tells the view the multi popup is loading. No default is declared, so it reads
                // false until set.
                return this.GetValue(EstEnCoursChargementPopupMultiProperty);
            }

            set
            {
                this.SetValue(EstEnCoursChargementPopupMultiProperty, value);
            }
        }

        /// <summary>
        /// Définit la collection d'utilisateurs disponibles pour cette machine
        /// </summary>
        public BindableCollection<SaisieLoginMotDePasseViewModel.UtilisateurModel> Utilisateurs
        {
            get
            {
                // No default collection is declared, so this reads as unset until the caller
                // assigns one. Callers must not add items before that. Replacing the whole
                // collection through the setter changes the value itself, not just the items
                // inside it.
                return this.GetValue(UtilisateursProperty);
            }

            set
            {
                this.SetValue(UtilisateursProperty, value);
            }
        }

        /// <summary>
        /// Définit si la connection est en mode test
        /// </summary>
        public bool ConnectionEnModeTest
        {
            get
            {
                // Holds the user's choice to connect in test mode. PeutConnectionEnModeTest is a
                // separate flag that says whether that choice is offered, and the two are not tied
                // together in this model.
                return this.GetValue(ConnectionEnModeTestProperty);
            }

            set
            {
                this.SetValue(ConnectionEnModeTestProperty, value);
            }
        }

        /// <summary>
        /// Définit si le login est fausse
        /// </summary>
        public bool ErreurLogin
        {
            get
            {
                // ErreurLogin and MotDePasseEnErreur are independent, so both may be true at once.
                // Whoever sets them is responsible for clearing each one.
                return this.GetValue(ErreurLoginProperty);
            }

            set
            {
                this.SetValue(ErreurLoginProperty, value);
            }
        }

        /// <summary>
        /// Obtient un message à afficher avant le login
        /// </summary>
        public string MessageAvantLogin
        {
            get
            {
                return this.GetValue(MessageAvantLoginProperty);
            }

            set
            {
                this.SetValue(MessageAvantLoginProperty, value);
            }
        }

        /// <summary>
        /// Définit si le mot de passe est faux
        /// </summary>
        public bool MotDePasseEnErreur
        {
            get
            {
                return this.GetValue(MotDePasseEnErreurProperty);
            }

            set
            {
                this.SetValue(MotDePasseEnErreurProperty, value);
            }
        }

        /// <summary>
        /// Permet de définir si l'utiliisateur peut se connecter en mode test
        /// </summary>
        public bool PeutConnectionEnModeTest
        {
            get
            {
                return this.GetValue(PeutConnectionEnModeTestProperty);
            }

            set
            {
                this.SetValue(PeutConnectionEnModeTestProperty, value);
            }
        }

        #endregion
    }
}
