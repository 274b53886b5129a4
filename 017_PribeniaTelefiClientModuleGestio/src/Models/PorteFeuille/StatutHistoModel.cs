/*
 * Holds one entry in a case's status history: its own id, the id of the pricing it belongs to, who
 * created it and when, and a summary text for display. Each property is a thin pass-through to a
 * static definition keyed by a lambda on that same property, and the base model stores the value
 * for each instance. Id is an int while IdTarification is a long, so the two ids cannot be mixed
 * without a cast.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un statut de l'historique d'un dossier.
    /// </summary>
    public class StatutHistoModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        private static readonly IPropertyDefinition<int> IdProperty = Property<StatutHistoModel, int>(x => x.Id);

        private static readonly IPropertyDefinition<long> IdTarificationProperty = Property<StatutHistoModel, long>(x => x.IdTarification);

        private static readonly IPropertyDefinition<string> LoginCreationProperty = Property<StatutHistoModel, string>(x => x.LoginCreation);

        /// <summary>
        /// A non-nullable DateTime, unlike the nullable dates on the party model, so this entry
        /// cannot express a missing creation date as null.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateCreationProperty = Property<StatutHistoModel, DateTime>(x => x.DateCreation);

        /// <summary>
        /// A ready-made display string; the model does not build it from the login, the date or the
        /// ids.
        /// </summary>
        private static readonly IPropertyDefinition<string> ResumeProperty = Property<StatutHistoModel, string>(x => x.Resume);

        #endregion

        #region Propriétés

        /// <summary>
        /// Identifiant du statut historique
        /// </summary>
        public int Id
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
        /// Login du créateur du statut
        /// </summary>
        public string LoginCreation
        {
            get { return this.GetValue(LoginCreationProperty); }
            set { this.SetValue(LoginCreationProperty, value); }
        }

        /// <summary>
        /// Date de création du statut
        /// </summary>
        public DateTime DateCreation
        {
            get { return this.GetValue(DateCreationProperty); }
            set { this.SetValue(DateCreationProperty, value); }
        }

        /// <summary>
        /// Résumé affiché du statut
        /// </summary>
        public string Resume
        {
            get { return this.GetValue(ResumeProperty); }
            set { this.SetValue(ResumeProperty, value); }
        }

        #endregion
    }
}
