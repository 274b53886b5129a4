/*
 * Carries one enquiry: a number, a text, a date, an author, an IdAffaire key and a type code, plus
 * a display label for that type. Six of these properties read and write through GetValue and
 * SetValue with one static IPropertyDefinition each, as in the sibling models. TypeEnqueteLibelle
 * is an ordinary auto-property outside that mechanism.
 */
using System;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Modèle de données des enquêtes (suivis).
    /// </summary>
    public class EnqueteModel : ModelAbstractBase
    {

		#region Properties

		/// <summary>
		/// NumEnquete is int?, so an enquiry can exist here with no number yet.
		/// </summary>
		public int? NumEnquete
		{
			get { return this.GetValue(EnqueteModel.NumEnqueteProperty); }
			set { this.SetValue(EnqueteModel.NumEnqueteProperty, value); }
		}

		public string EnqueteText
		{
			get { return this.GetValue(EnqueteModel.EnqueteTextProperty); }
			set { this.SetValue(EnqueteModel.EnqueteTextProperty, value); }
		}

		/// <summary>
		/// DateEnquete is a plain DateTime. Unlike NumEnquete it cannot be null, so an unset value
		/// cannot be told apart from a real date by a null check.
		/// </summary>
		public DateTime DateEnquete
		{
			get { return this.GetValue(EnqueteModel.DateEnqueteProperty); }
			set { this.SetValue(EnqueteModel.DateEnqueteProperty, value); }
		}

		public string Enqueteur
		{
			get { return this.GetValue(EnqueteModel.EnqueteurProperty); }
			set { this.SetValue(EnqueteModel.EnqueteurProperty, value); }
		}

		public string IdAffaire
		{
			get { return this.GetValue(EnqueteModel.IdAffaireProperty); }
			set { this.SetValue(EnqueteModel.IdAffaireProperty, value); }
		}

		public string TypeEnquete
		{
			get { return this.GetValue(EnqueteModel.TypeEnqueteProperty); }
			set { this.SetValue(EnqueteModel.TypeEnqueteProperty, value); }
		}
		#endregion Properties

		/// <summary>
		/// Référentiel FR : TypeComment + Libellé
		/// </summary>
		public string TypeEnqueteLibelle { get; set; }

		#region Property Definitions

		/// <summary>
		/// There is no definition for TypeEnqueteLibelle. Writes to it bypass SetValue and anything
		/// the base model does on a write, and it must be filled separately from TypeEnquete.
		/// </summary>
		private static readonly IPropertyDefinition<int?> NumEnqueteProperty = ModelBase.Property<EnqueteModel, int?>(x => x.NumEnquete);
		private static readonly IPropertyDefinition<string> EnqueteTextProperty = ModelBase.Property<EnqueteModel, string>(x => x.EnqueteText);
		private static readonly IPropertyDefinition<DateTime> DateEnqueteProperty = ModelBase.Property<EnqueteModel, DateTime>(x => x.DateEnquete);
		private static readonly IPropertyDefinition<string> EnqueteurProperty = ModelBase.Property<EnqueteModel, string>(x => x.Enqueteur);
		private static readonly IPropertyDefinition<string> IdAffaireProperty = ModelBase.Property<EnqueteModel, string>(x => x.IdAffaire);
		private static readonly IPropertyDefinition<string> TypeEnqueteProperty = ModelBase.Property<EnqueteModel, string>(x => x.TypeEnquete);

		#endregion Property Definitions
	}
}
