/*
 * Bindable model of four values, one flag and three strings, each stored through a static property
 * definition via GetValue and SetValue.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class GestionnaireModel : ModelAbstractBase
    {
        /// <summary>
        /// AGestionnaire is its own stored flag and is not derived from Login, Nom or Prenom. It
        /// can be false while those strings are filled, or true while they are empty.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AGestionnaireProperty = Property<GestionnaireModel, bool>(x => x.AGestionnaire);

        public bool AGestionnaire
        {
            get { return GetValue(AGestionnaireProperty); }
            set { SetValue(AGestionnaireProperty, value); }
        }

        /// <summary>
        /// Login, Nom and Prenom are independent strings; no formatting or trimming is applied on
        /// set.
        /// </summary>
        private static readonly IPropertyDefinition<string> LoginProperty = Property<GestionnaireModel, string>(x => x.Login);

        public string Login
        {
            get { return GetValue(LoginProperty); }
            set { SetValue(LoginProperty, value); }
        }

        private static readonly IPropertyDefinition<string> NomProperty = Property<GestionnaireModel, string>(x => x.Nom);

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        private static readonly IPropertyDefinition<string> PrenomProperty = Property<GestionnaireModel, string>(x => x.Prenom);

        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }
    }
}
