namespace Pribenia.Telefi.Client.Module.Core.UI.Models
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    using Caliburn.ModelFramework;

    /// <summary>
    /// Représente le modèle de l'adresse web prof FM
    /// </summary>
    public class ProfFMModel : ModelAbstractBase
    {
        #region Public Properties

        /// <summary>
        /// Récupération de l'adresse web prof FM
        /// </summary>
        public string WebAdresse
        {
            get
            {
                // The value is read from the model's property store, not from a backing field.
                // With no default given in WebAdresseProperty, it stays unset until something
                // assigns it.
                return this.GetValue(WebAdresseProperty);
            }

            set
            {
                // Writing goes through SetValue so the model framework can track the change.
                // Assigning a field directly would skip that.
                this.SetValue(WebAdresseProperty, value);
            }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfFMModel"/> class.
        /// </summary>
        public ProfFMModel()
        {
        }

        #endregion

        #region Static Fields

        /// <summary>Défini la propriété "WebAdresse".</summary>
        public static readonly IPropertyDefinition<string> WebAdresseProperty =
            ModelBase.Property<ProfFMModel, string>(x => x.WebAdresse);
        #endregion

    }
}
