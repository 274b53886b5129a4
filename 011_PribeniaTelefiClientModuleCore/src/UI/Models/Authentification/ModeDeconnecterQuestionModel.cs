/*
 * Adds two flags to the inherited authentication state: one for the disconnected mode and one for
 * a server error. Each flag has a static definition keyed to this type and is read and written
 * through GetValue and SetValue.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Authentification
{
    using Caliburn.ModelFramework;

    public class ModeDeconnecterQuestionModel : AuthentificationModelBase
    {
        #region Private Fields

        /// <summary>Défini la propriété "ServeurEnErreur".</summary>
        private static readonly IPropertyDefinition<bool> ServeurEnErreurProperty =
            ModelBase.Property<ModeDeconnecterQuestionModel, bool>((x) => x.ServeurEnErreur);

        /// <summary>Défini la propriété "ModeDeconnecter".</summary>
        private static readonly IPropertyDefinition<bool> ModeDeconnecterProperty =
            ModelBase.Property<ModeDeconnecterQuestionModel, bool>((x) => x.ModeDeconnecter, () => false);

        #endregion

        #region Public Properties

        /// <summary>
        /// Its definition passes an explicit false factory, so the disconnected mode starts off.
        /// </summary>
        public bool ModeDeconnecter
        {
            get
            {
                return this.GetValue(ModeDeconnecterProperty);
            }
            set
            {
                this.SetValue(ModeDeconnecterProperty, value);
            }
        }

        /// <summary>
        /// ServeurEnErreur's definition has no factory, and the two flags are stored independently
        /// of each other.
        /// </summary>
        public bool ServeurEnErreur
        {
            get
            {
                return this.GetValue(ServeurEnErreurProperty);
            }
            set
            {
                this.SetValue(ServeurEnErreurProperty, value);
            }
        }

        #endregion

    }
}
