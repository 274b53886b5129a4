/*
 * Holds one set of history figures: amounts as nullable doubles, most counts as nullable ints,
 * dates as nullable DateTime values, and labels, reasons and two counts as strings. No property
 * keeps a field of its own. Each getter and setter passes a static IPropertyDefinition to the
 * inherited GetValue and SetValue, so every read and write goes through the base model. The
 * definitions are static readonly fields. ModelBase.Property builds each one once per type from a
 * lambda naming its property, and all instances share them. Adding a property therefore needs both
 * the accessor pair and a definition field of the same type.
 */
using System;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Modèle de données antériorité.
    /// </summary>
    public class DonneesAnterioriteModel : ModelAbstractBase
    {
		#region Properties
         
		/// <summary>
		/// Role label stored as free text. It has no doc line, and it accepts null because the
		/// definition is typed string and nothing in this class checks the value.
		/// </summary>
		public string RoleLibelle
		{
			// The getter returns whatever GetValue yields for RoleLibelleProperty. The
			// definition's type argument (string) is what lets this return type-check against the
			// property, so the property type and the definition type must change together.
			get { return this.GetValue(DonneesAnterioriteModel.RoleLibelleProperty); }
			// The new value, null included, goes straight to SetValue. This class adds nothing
			// around the write, so anything else that happens on assignment is decided in the base
			// model.
			set { this.SetValue(DonneesAnterioriteModel.RoleLibelleProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → TotalAccepte
		/// </summary>
		public double? MontantAccepte
		{
			// Nullable, so an absent amount stays null instead of reading as 0. Code that binds to
			// or sums MontantAccepte has to handle null.
			get { return this.GetValue(DonneesAnterioriteModel.MontantAccepteProperty); }
			set { this.SetValue(DonneesAnterioriteModel.MontantAccepteProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → FirstDecision
		/// </summary>
		public DateTime? DatePremiereAffaire
		{
			// DateTime? lets "no date supplied" be null, rather than a default date that could be
			// mistaken for a real one.
			get { return this.GetValue(DonneesAnterioriteModel.DatePremiereAffaireProperty); }
			set { this.SetValue(DonneesAnterioriteModel.DatePremiereAffaireProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbPaid
		/// </summary>
		public int? NbAffPayees
		{
			// Counts like this one are int?, so an unknown count (null) stays distinct from a
			// known count of zero.
			get { return this.GetValue(DonneesAnterioriteModel.NbAffPayeesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffPayeesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → PretValue
		/// </summary>
		public double? TotalValeurPretee
		{
			get { return this.GetValue(DonneesAnterioriteModel.TotalValeurPreteeProperty); }
			set { this.SetValue(DonneesAnterioriteModel.TotalValeurPreteeProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → TotalCase
		/// </summary>
		public int? NbTotalAffaires
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbTotalAffairesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbTotalAffairesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → TotalCaseOt
		/// </summary>
		public int? NbTotalAffairesHorsCTX
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbTotalAffairesHorsCTXProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbTotalAffairesHorsCTXProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → Out_standing
		/// </summary>
		public double? Encours
		{
			// Encours is another nullable amount, so the same null handling applies as for
			// MontantAccepte.
			get { return this.GetValue(DonneesAnterioriteModel.EncoursProperty); }
			set { this.SetValue(DonneesAnterioriteModel.EncoursProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbImpayes
		/// </summary>
		public int? NbImpayes
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbImpayesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbImpayesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → SoldeAbondement
		/// </summary>
		public double? SoldeImpayes
		{
			get { return this.GetValue(DonneesAnterioriteModel.SoldeImpayesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.SoldeImpayesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → AbondementValue
		/// </summary>
		public double? SoldeCreances
		{
			get { return this.GetValue(DonneesAnterioriteModel.SoldeCreancesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.SoldeCreancesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbPayToday
		/// </summary>
		public int? NbAffPAM
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbAffPAMProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffPAMProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbAcceptee
		/// </summary>
		public int? NbAffAcceptees
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbAffAccepteesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffAccepteesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbAcceptee
		/// </summary>
		public int? NbAffEtudiees
		{
			get { return this.GetValue(DonneesAnterioriteModel.NbAffEtudieesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffEtudieesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → TotalAccepte
		/// </summary>
		public double? MontantEtude
		{
			get { return this.GetValue(DonneesAnterioriteModel.MontantEtudeProperty); }
			set { this.SetValue(DonneesAnterioriteModel.MontantEtudeProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbRefusee - NombreProperty
		/// </summary>
		public string NbAffRefusees
		{
			// Unlike most counts here, this one is typed string and backed by a string definition.
			// It can hold text that is not a number, so any arithmetic on it needs parsing first.
			get { return this.GetValue(DonneesAnterioriteModel.NbAffRefuseesProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffRefuseesProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → DateRefusee
		/// </summary>
		public DateTime? DateDernierRefus
		{
			get { return this.GetValue(DonneesAnterioriteModel.DateDernierRefusProperty); }
			set { this.SetValue(DonneesAnterioriteModel.DateDernierRefusProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → SeveralReasonRefusee - MotifProperty
		/// </summary>
		public string MotifRefus
		{
			get { return this.GetValue(DonneesAnterioriteModel.MotifRefusProperty); }
			set { this.SetValue(DonneesAnterioriteModel.MotifRefusProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → DelaiAvantTraitement - MotifProperty
		/// </summary>
		public string MotifPlusGrave
		{
			get { return this.GetValue(DonneesAnterioriteModel.MotifPlusGraveProperty); }
			set { this.SetValue(DonneesAnterioriteModel.MotifPlusGraveProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → NbWithoutDecision - NombreEnUnMois
		/// </summary>
		public string NbAffSansSuite
		{
			// Also a string rather than int?, so the same parsing caveat as NbAffRefusees applies.
			get { return this.GetValue(DonneesAnterioriteModel.NbAffSansSuiteProperty); }
			set { this.SetValue(DonneesAnterioriteModel.NbAffSansSuiteProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → DateWithoutDecision
		/// </summary>
		public DateTime? DateDernierSansSuite
		{
			get { return this.GetValue(DonneesAnterioriteModel.DateDernierSansSuiteProperty); }
			set { this.SetValue(DonneesAnterioriteModel.DateDernierSansSuiteProperty, value); }
		}

		/// <summary>
		/// CurrentAccess → SeveralWithoutDecision - MotifProperty
		/// </summary>
		public string MotifSansSuite
		{
			get { return this.GetValue(DonneesAnterioriteModel.MotifSansSuiteProperty); }
			set { this.SetValue(DonneesAnterioriteModel.MotifSansSuiteProperty, value); }
		}

		/// <summary>
		/// Free-text label without a doc line. It sits next to Qualification but has its own
		/// definition, so setting one leaves the other unchanged.
		/// </summary>
		public string LibQualification
		{
			get { return this.GetValue(DonneesAnterioriteModel.LibQualificationProperty); }
			set { this.SetValue(DonneesAnterioriteModel.LibQualificationProperty, value); }
		}

		/// <summary>
		/// QualifWanted
		/// </summary>
		public string Qualification
		{
			get { return this.GetValue(DonneesAnterioriteModel.QualificationProperty); }
			set { this.SetValue(DonneesAnterioriteModel.QualificationProperty, value); }
		}

		#endregion Properties


        #region Property Definitions

        /// <summary>
        /// The definitions are initialised with the type, before any instance can call the
        /// accessors above. Each lambda names the property its definition belongs to, and each type
        /// argument must equal that property's type.
        /// </summary>
        private static readonly IPropertyDefinition<string> RoleLibelleProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.RoleLibelle);
		private static readonly IPropertyDefinition<DateTime?> DatePremiereAffaireProperty = ModelBase.Property<DonneesAnterioriteModel, DateTime?>(x => x.DatePremiereAffaire);
		private static readonly IPropertyDefinition<int?> NbAffPayeesProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbAffPayees);
		private static readonly IPropertyDefinition<double?> TotalValeurPreteeProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.TotalValeurPretee);
		private static readonly IPropertyDefinition<int?> NbTotalAffairesProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbTotalAffaires);
		private static readonly IPropertyDefinition<int?> NbTotalAffairesHorsCTXProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbTotalAffairesHorsCTX);
		private static readonly IPropertyDefinition<double?> EncoursProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.Encours);
		private static readonly IPropertyDefinition<int?> NbImpayesProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbImpayes);
		private static readonly IPropertyDefinition<double?> SoldeImpayesProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.SoldeImpayes);
		private static readonly IPropertyDefinition<double?> SoldeCreancesProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.SoldeCreances);
		private static readonly IPropertyDefinition<int?> NbAffPAMProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbAffPAM);
		private static readonly IPropertyDefinition<int?> NbAffAccepteesProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbAffAcceptees);
		private static readonly IPropertyDefinition<int?> NbAffEtudieesProperty = ModelBase.Property<DonneesAnterioriteModel, int?>(x => x.NbAffEtudiees);
		private static readonly IPropertyDefinition<double?> MontantEtudeProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.MontantEtude);
		/// <summary>
		/// Typed string to match NbAffRefusees. Turning the property into int? means changing this
		/// definition to IPropertyDefinition&lt;int?&gt; as well.
		/// </summary>
		private static readonly IPropertyDefinition<string> NbAffRefuseesProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.NbAffRefusees);
		private static readonly IPropertyDefinition<DateTime?> DateDernierRefusProperty = ModelBase.Property<DonneesAnterioriteModel, DateTime?>(x => x.DateDernierRefus);
		private static readonly IPropertyDefinition<string> MotifRefusProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.MotifRefus);
		private static readonly IPropertyDefinition<string> MotifPlusGraveProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.MotifPlusGrave);
		/// <summary>
		/// Typed string to match NbAffSansSuite, for the same reason as NbAffRefuseesProperty.
		/// </summary>
		private static readonly IPropertyDefinition<string> NbAffSansSuiteProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.NbAffSansSuite);
		private static readonly IPropertyDefinition<DateTime?> DateDernierSansSuiteProperty = ModelBase.Property<DonneesAnterioriteModel, DateTime?>(x => x.DateDernierSansSuite);
		private static readonly IPropertyDefinition<string> MotifSansSuiteProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.MotifSansSuite);
		private static readonly IPropertyDefinition<string> LibQualificationProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.LibQualification);
		private static readonly IPropertyDefinition<string> QualificationProperty = ModelBase.Property<DonneesAnterioriteModel, string>(x => x.Qualification);
		/// <summary>
		/// Declared last, out of step with the accessor order. Static field order has no effect
		/// here, because every definition is initialised before any instance exists.
		/// </summary>
		private static readonly IPropertyDefinition<double?> MontantAccepteProperty = ModelBase.Property<DonneesAnterioriteModel, double?>(x => x.MontantAccepte);

        #endregion Property Definitions
    }
}
