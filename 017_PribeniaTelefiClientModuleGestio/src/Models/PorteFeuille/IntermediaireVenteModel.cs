using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle de l'intermediaire de vente associé au dossier
    /// </summary>
    public class IntermediaireVenteModel : ModelAbstractBase
    {
        /// <summary>
        /// A INTERMEDIAIRE VENTE
        /// </summary>
        private static readonly IPropertyDefinition<bool> AIntermediaireVenteProperty =
            Property<IntermediaireVenteModel, bool>(x => x.AIntermediaireVente);

        /// <summary>
        /// Le nom de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> NomProperty =
            Property<IntermediaireVenteModel, string>(x => x.Nom);

        /// <summary>
        /// Le prénom de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> PrenomProperty =
            Property<IntermediaireVenteModel, string>(x => x.Prenom);

        /// <summary>
        /// Le téléphone de la personne
        /// </summary>
        private static readonly IPropertyDefinition<string> TelephoneProperty =
            Property<IntermediaireVenteModel, string>(x => x.Telephone);

        /// <summary>
        /// A INTERMEDIAIRE VENTE
        /// </summary>
        public bool AIntermediaireVente
        {
            // Tells apart a dossier with no sales intermediary from one with empty fields; check
            // it before showing Nom, Prenom or Telephone.
            get => GetValue(AIntermediaireVenteProperty);
            set => SetValue(AIntermediaireVenteProperty, value);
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
        /// Le téléphone de la personne
        /// </summary>
        public string Telephone
        {
            // Kept as a string, so leading zeros and separators stay as entered.
            get => GetValue(TelephoneProperty);
            set => SetValue(TelephoneProperty, value);
        }
    }
}
