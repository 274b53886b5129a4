/*
 * Holds the display state of one button (whether it can be used, whether it is shown, a picto code
 * and a label) in four properties that read and write through static property definitions given to
 * the base class's GetValue and SetValue, not through backing fields.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun
{
    using System.Linq.Expressions;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;

    /// <summary>
    /// Le modèle de la vue avec les caractéristiques d'un bouton,
    /// </summary>
    public class EtatBoutonModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is built once per type from a lambda that selects the matching property,
        /// and it is the key that this property's getter and setter pass to the base class.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstActifProperty =
            Property<EtatBoutonModel, bool>(x => x.EstActif);

        private static readonly IPropertyDefinition<bool> EstVisibleProperty =
            Property<EtatBoutonModel, bool>(x => x.EstVisible);

        private static readonly IPropertyDefinition<string> PictoCodeProperty =
            Property<EtatBoutonModel, string>(x => x.PictoCode);

        private static readonly IPropertyDefinition<string> TexteProperty =
            Property<EtatBoutonModel, string>(x => x.Texte);

        /// <summary>
        /// Initialise une instance de la classe <see cref="EtatBoutonModel"/>.
        /// </summary>
        public EtatBoutonModel()
        {
        }

        /// <summary>
        /// Tells whether the button can be acted on, separately from EstVisible, so a button can be
        /// shown but not usable.
        /// </summary>
        public bool EstActif
        {
            get
            {
                return GetValue(EstActifProperty);
            }

            set
            {
                SetValue(EstActifProperty, value);
            }
        }

        /// <summary>
        /// Indique si le composant est visible.
        /// </summary>
        public bool EstVisible
        {
            get
            {
                return GetValue(EstVisibleProperty);
            }

            set
            {
                SetValue(EstVisibleProperty, value);
            }
        }

        /// <summary>
        /// Code of the picto drawn on the button, kept as a plain string and stored without any
        /// check on its value.
        /// </summary>
        public string PictoCode
        {
            get
            {
                return GetValue(PictoCodeProperty);
            }

            set
            {
                SetValue(PictoCodeProperty, value);
            }
        }

        public string Texte
        {
            get
            {
                return GetValue(TexteProperty);
            }

            set
            {
                SetValue(TexteProperty, value);
            }
        }
    }
}
