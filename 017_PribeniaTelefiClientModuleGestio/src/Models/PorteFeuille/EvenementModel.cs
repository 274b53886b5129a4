using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un événement du référentiel (code, libellé, usage libre, corps du mail de notification).
    /// </summary>
    public class EvenementModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        private static readonly IPropertyDefinition<string> CodeProperty = Property<EvenementModel, string>(x => x.Code);

        private static readonly IPropertyDefinition<string> LibelleProperty = Property<EvenementModel, string>(x => x.Libelle);

        private static readonly IPropertyDefinition<bool> UsageLibreProperty = Property<EvenementModel, bool>(x => x.UsageLibre);

        private static readonly IPropertyDefinition<string> LibelleCorpsMailProperty = Property<EvenementModel, string>(x => x.LibelleCorpsMail);

        #endregion

        #region Propriétés

        /// <summary>
        /// Code de l'événement
        /// </summary>
        public string Code
        {
            get { return this.GetValue(CodeProperty); }
            set { this.SetValue(CodeProperty, value); }
        }

        /// <summary>
        /// Libellé de l'événement
        /// </summary>
        public string Libelle
        {
            get { return this.GetValue(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Indique si l'événement peut être saisi librement
        /// </summary>
        public bool UsageLibre
        {
            get { return this.GetValue(UsageLibreProperty); }
            set { this.SetValue(UsageLibreProperty, value); }
        }

        /// <summary>
        /// Corps du mail de notification de l'événement
        /// </summary>
        public string LibelleCorpsMail
        {
            get { return this.GetValue(LibelleCorpsMailProperty); }
            set { this.SetValue(LibelleCorpsMailProperty, value); }
        }

        #endregion
    }
}
