using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un événement de l'historique d'un dossier.
    /// </summary>
    public class EvenementHistoModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        private static readonly IPropertyDefinition<string> IdProperty = Property<EvenementHistoModel, string>(x => x.Id);

        private static readonly IPropertyDefinition<long> IdTarificationProperty = Property<EvenementHistoModel, long>(x => x.IdTarification);

        private static readonly IPropertyDefinition<string> LoginCreationProperty = Property<EvenementHistoModel, string>(x => x.LoginCreation);

        private static readonly IPropertyDefinition<DateTime> DateProperty = Property<EvenementHistoModel, DateTime>(x => x.Date);

        private static readonly IPropertyDefinition<EvenementModel> EvenementProperty = Property<EvenementHistoModel, EvenementModel>(x => x.Evenement);

        private static readonly IPropertyDefinition<string> ResumeProperty = Property<EvenementHistoModel, string>(x => x.Resume);

        private static readonly IPropertyDefinition<bool> EstSupprimableProperty = Property<EvenementHistoModel, bool>(x => x.EstSupprimable);

        #endregion

        #region Propriétés

        /// <summary>
        /// Identifiant de l'événement historique
        /// </summary>
        public string Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Identifiant de la tarification
        /// </summary>
        public long IdTarification
        {
            get { return this.GetValue(IdTarificationProperty); }
            set { this.SetValue(IdTarificationProperty, value); }
        }

        /// <summary>
        /// Login du créateur de l'événement
        /// </summary>
        public string LoginCreation
        {
            get { return this.GetValue(LoginCreationProperty); }
            set { this.SetValue(LoginCreationProperty, value); }
        }

        /// <summary>
        /// Date de l'événement
        /// </summary>
        public DateTime Date
        {
            get { return this.GetValue(DateProperty); }
            set { this.SetValue(DateProperty, value); }
        }

        /// <summary>
        /// Evénement du référentiel (null si son code est absent du référentiel)
        /// </summary>
        public EvenementModel Evenement
        {
            get { return this.GetValue(EvenementProperty); }
            set { this.SetValue(EvenementProperty, value); }
        }

        /// <summary>
        /// Résumé affiché de l'événement
        /// </summary>
        public string Resume
        {
            get { return this.GetValue(ResumeProperty); }
            set { this.SetValue(ResumeProperty, value); }
        }

        /// <summary>
        /// Indique si l'événement peut être supprimé
        /// </summary>
        public bool EstSupprimable
        {
            get { return this.GetValue(EstSupprimableProperty); }
            set { this.SetValue(EstSupprimableProperty, value); }
        }

        #endregion
    }
}
