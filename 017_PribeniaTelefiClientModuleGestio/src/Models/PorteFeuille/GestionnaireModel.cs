using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle du gestionnaire associée au dossier
    /// </summary>
    public class GestionnaireModel : ModelAbstractBase
    {
        /// <summary>
        /// A GESTIONNAIRE
        /// </summary>
        private static readonly IPropertyDefinition<bool> AGestionnaireProperty =
            Property<GestionnaireModel, bool>(x => x.AGestionnaire);

        /// <summary>
        /// Le login de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> LoginProperty =
            Property<GestionnaireModel, string>(x => x.Login);

        /// <summary>
        /// Le nom de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> NomProperty =
            Property<GestionnaireModel, string>(x => x.Nom);

        /// <summary>
        /// Le prénom de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> PrenomProperty =
            Property<GestionnaireModel, string>(x => x.Prenom);

        /// <summary>
        /// L'adresse de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseMailProperty =
            Property<GestionnaireModel, string>(x => x.AdresseMail);

        /// <summary>
        /// A GESTIONNAIRE
        /// </summary>
        public bool AGestionnaire
        {
            // Tells apart a dossier with no manager from one whose fields are merely empty; read
            // it before using Login, Nom or AdresseMail.
            get => GetValue(AGestionnaireProperty);
            set => SetValue(AGestionnaireProperty, value);
        }

        /// <summary>
        /// La login de la personne
        /// </summary>
        public string Login
        {
            // Identifier of the manager, distinct from Nom and Prenom which are for display.
            get => GetValue(LoginProperty);
            set => SetValue(LoginProperty, value);
        }

        /// <summary>
        /// Le nom de la personne
        /// </summary>
        public string Nom
        {
            get => GetValue(NomProperty);
            set => SetValue(NomProperty, value);
        }

        /// <summary>
        /// Le prénom de la personne
        /// </summary>
        public string Prenom
        {
            get => GetValue(PrenomProperty);
            set => SetValue(PrenomProperty, value);
        }

        /// <summary>
        /// L'adresse de la personne
        /// </summary>
        public string AdresseMail
        {
            // May be null when AGestionnaire is false; this model sets no default.
            get => GetValue(AdresseMailProperty);
            set => SetValue(AdresseMailProperty, value);
        }
    }
}
