/*
 * Describes one history event: its creation date, an id, an IdTarification number, the creating
 * login, a summary and a flag saying whether it may be deleted. As in the sibling models, each
 * property is stored through GetValue and SetValue with a static IPropertyDefinition, and no logic
 * links one property to another.
 */
using System;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Modèle de données pour les événements de l'historique.
    /// </summary>
    public class EvenementHistoModel : ModelAbstractBase
    {

		#region Properties

		/// <summary>
		/// Date de création.
		/// </summary>
		public DateTime Date
		{
			get { return this.GetValue(EvenementHistoModel.DateProperty); }
			set { this.SetValue(EvenementHistoModel.DateProperty, value); }
		}

		/// <summary>
		/// Si l'utilisateur connecté est le propriétaire de l'élément, ou a un rôle l'accordant.
		/// </summary>
		public bool EstSupprimable
		{
			// EstSupprimable is only a stored flag. Nothing here works it out from LoginCreation
			// or from roles, so whatever fills the model decides its value.
			get { return this.GetValue(EvenementHistoModel.EstSupprimableProperty); }
			set { this.SetValue(EvenementHistoModel.EstSupprimableProperty, value); }
		}

		public string Id
		{
			get { return this.GetValue(EvenementHistoModel.IdProperty); }
			set { this.SetValue(EvenementHistoModel.IdProperty, value); }
		}

		/// <summary>
		/// IdTarification is a non-nullable long, like Date, so neither can use null to mark a
		/// missing value.
		/// </summary>
		public long IdTarification
		{
			get { return this.GetValue(EvenementHistoModel.IdTarificationProperty); }
			set { this.SetValue(EvenementHistoModel.IdTarificationProperty, value); }
		}

		public string LoginCreation
		{
			get { return this.GetValue(EvenementHistoModel.LoginCreationProperty); }
			set { this.SetValue(EvenementHistoModel.LoginCreationProperty, value); }
		}

		/// <summary>
		/// Resume is free text with no length or null check in this class.
		/// </summary>
		public string Resume
		{
			get { return this.GetValue(EvenementHistoModel.ResumeProperty); }
			set { this.SetValue(EvenementHistoModel.ResumeProperty, value); }
		}
        #endregion Properties

        #region Property Definitions

        /// <summary>
        /// The definition types bool and long match the non-nullable properties. Making either
        /// property nullable means changing its definition here too.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateProperty = ModelBase.Property<EvenementHistoModel, DateTime>(x => x.Date);
		private static readonly IPropertyDefinition<bool> EstSupprimableProperty = ModelBase.Property<EvenementHistoModel, bool>(x => x.EstSupprimable);
		private static readonly IPropertyDefinition<string> IdProperty = ModelBase.Property<EvenementHistoModel, string>(x => x.Id);
		private static readonly IPropertyDefinition<long> IdTarificationProperty = ModelBase.Property<EvenementHistoModel, long>(x => x.IdTarification);
		private static readonly IPropertyDefinition<string> LoginCreationProperty = ModelBase.Property<EvenementHistoModel, string>(x => x.LoginCreation);
		private static readonly IPropertyDefinition<string> ResumeProperty = ModelBase.Property<EvenementHistoModel, string>(x => x.Resume);

        #endregion Property Definitions
    }
}
