namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using Caliburn.ModelFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// Modèle de vue <see cref="PrestationModel"/>
    /// </summary>
    public class PrestationModel : ModelAbstractBase
    {
        #region Propriétés

        /// <summary>
        /// The label has no default, so it is null until set.
        /// </summary>
        private static readonly IPropertyDefinition<string> LibellePrestationProperty = Property<PrestationModel, string>(x => x.LibellePrestation);

        /// <summary>
        /// Récupère ou fixe le libellé de la prestation
        /// </summary>
        public string LibellePrestation
        {
            get
            {
                return this.GetValue(LibellePrestationProperty);
            }

            set
            {
                // Writing through SetValue notifies bindings, so lists showing the label refresh.
                this.SetValue(LibellePrestationProperty, value);
            }
        }

        #endregion
    }
}
