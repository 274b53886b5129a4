/*
 * Holds the state shared by the authentication screens: a forgotten-password flag, a
 * first-connection flag, the login and password strings, and an error message. Each property has a
 * static IPropertyDefinition keyed to AuthentificationModelBase and is read and written through
 * GetValue and SetValue. None of the five definitions passes a default factory.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    using Caliburn.ModelFramework;

    /// <summary>
    /// The derived question/response, new-password, login-entry and disconnected-mode models
    /// inherit these five properties. Each adds its own definitions, keyed to the derived type.
    /// </summary>
    public class AuthentificationModelBase : ModelAbstractBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "EstEnOublieMDP".</summary>
        private static readonly IPropertyDefinition<bool> EstEnOublieMDPProperty =
            ModelBase.Property<AuthentificationModelBase, bool>((x) => x.EstEnOublieMDP);

        /// <summary>Défini la propriété "Login".</summary>
        private static readonly IPropertyDefinition<string> LoginProperty =
            ModelBase.Property<AuthentificationModelBase, string>((x) => x.Login);

        /// <summary>Défini la propriété "Password".</summary>
        private static readonly IPropertyDefinition<string> PasswordProperty =
            ModelBase.Property<AuthentificationModelBase, string>((x) => x.Password);

        /// <summary>Défini la propriété "EstPremierConnection".</summary>
        private static readonly IPropertyDefinition<bool> EstPremierConnectionProperty =
            ModelBase.Property<AuthentificationModelBase, bool>((x) => x.EstPremierConnection);

        /// <summary>Défini la propriété "MessageErreur".</summary>
        private static readonly IPropertyDefinition<string> MessageErreurProperty =
            ModelBase.Property<AuthentificationModelBase, string>((x) => x.MessageErreur);
        #endregion

        #region Public Properties

        /// <summary>
        /// Définit si l'utilisateur c'est en MDP
        /// </summary>
        public bool EstEnOublieMDP
        {
            // EstEnOublieMDP and EstPremierConnection are independent bools, and nothing here
            // prevents both from being true at once.
            get
            {
                return this.GetValue(EstEnOublieMDPProperty);
            }

            set
            {
                this.SetValue(EstEnOublieMDPProperty, value);
            }
        }

        /// <summary>
        /// Définit si c'est le premier connection
        /// </summary>
        public bool EstPremierConnection
        {
            get
            {
                return this.GetValue(EstPremierConnectionProperty);
            }

            set
            {
                this.SetValue(EstPremierConnectionProperty, value);
            }
        }

        /// <summary>
        /// Obtient le login en sérialiser
        /// </summary>
        public string Login
        {
            // The setter stores whatever string it receives, null included, with no trimming or
            // check in this accessor.
            get
            {
                return this.GetValue(LoginProperty);
            }

            set
            {
                this.SetValue(LoginProperty, value);
            }
        }


        /// <summary>
        /// Définit le message d'erreur
        /// </summary>
        public string MessageErreur
        {
            // This definition has no default factory, unlike the same-named property on
            // MessageServiceInformatiqueModel, which starts from string.Empty.
            get
            {
                return this.GetValue(MessageErreurProperty);
            }

            set
            {
                this.SetValue(MessageErreurProperty, value);
            }
        }

        /// <summary>
        /// Obtient le mot de passe en sérialiser
        /// </summary>
        public string Password
        {
            // The password string is stored and returned unchanged by these accessors, exactly
            // like Login.
            get
            {
                return this.GetValue(PasswordProperty);
            }

            set
            {
                this.SetValue(PasswordProperty, value);
            }
        }

        #endregion
    }
}
