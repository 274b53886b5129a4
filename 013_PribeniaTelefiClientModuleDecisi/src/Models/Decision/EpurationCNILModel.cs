/*
 * Groups the data of a CNIL purge: a CodeRG string, a DetailTransfertEkip text and five nullable
 * dates. Every property passes straight through to GetValue and SetValue with its own static
 * IPropertyDefinition. Beyond those shared definitions, the class has no state of its own, and
 * setting one property never changes another.
 */
using System;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Modèle de données de l'epuration CNIL.
    /// </summary>
    public class EpurationCNILModel : ModelAbstractBase
    {

		#region Properties

		/// <summary>
		/// Plain string with no format check here. Null and empty values are accepted as they are.
		/// </summary>
		public string CodeRG
		{
			get { return this.GetValue(EpurationCNILModel.CodeRGProperty); }
			set { this.SetValue(EpurationCNILModel.CodeRGProperty, value); }
		}

		/// <summary>
		/// Free text kept separately from the dates below. Filling it does not set DateTransfert or
		/// DateTransfertAutomatique.
		/// </summary>
		public string DetailTransfertEkip
		{
			get { return this.GetValue(EpurationCNILModel.DetailTransfertEkipProperty); }
			set { this.SetValue(EpurationCNILModel.DetailTransfertEkipProperty, value); }
		}

		/// <summary>
		/// All five dates are DateTime?, so each can stay null independently. Nothing here orders
		/// them or requires one to be set before another.
		/// </summary>
		public DateTime? DateDeclenchement
		{
			get { return this.GetValue(EpurationCNILModel.DateDeclenchementProperty); }
			set { this.SetValue(EpurationCNILModel.DateDeclenchementProperty, value); }
		}

		public DateTime? DateTransfertAutomatique
		{
			get { return this.GetValue(EpurationCNILModel.DateTransfertAutomatiqueProperty); }
			set { this.SetValue(EpurationCNILModel.DateTransfertAutomatiqueProperty, value); }
		}

		public DateTime? DateEpurationAutomatique
		{
			get { return this.GetValue(EpurationCNILModel.DateEpurationAutomatiqueProperty); }
			set { this.SetValue(EpurationCNILModel.DateEpurationAutomatiqueProperty, value); }
		}

		public DateTime? DateInformation
		{
			get { return this.GetValue(EpurationCNILModel.DateInformationProperty); }
			set { this.SetValue(EpurationCNILModel.DateInformationProperty, value); }
		}

		public DateTime? DateTransfert
		{
			get { return this.GetValue(EpurationCNILModel.DateTransfertProperty); }
			set { this.SetValue(EpurationCNILModel.DateTransfertProperty, value); }
		}

        #endregion Properties

        #region Property Definitions

        /// <summary>
        /// Each definition's type argument matches its property exactly. A DateTime definition
        /// behind a DateTime? property would still read, but the setter could no longer pass a
        /// nullable value through.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeRGProperty = ModelBase.Property<EpurationCNILModel, string>(x => x.CodeRG);
		private static readonly IPropertyDefinition<string> DetailTransfertEkipProperty = ModelBase.Property<EpurationCNILModel, string>(x => x.DetailTransfertEkip);
		private static readonly IPropertyDefinition<DateTime?> DateDeclenchementProperty = ModelBase.Property<EpurationCNILModel, DateTime?>(x => x.DateDeclenchement);
		private static readonly IPropertyDefinition<DateTime?> DateTransfertAutomatiqueProperty = ModelBase.Property<EpurationCNILModel, DateTime?>(x => x.DateTransfertAutomatique);
		private static readonly IPropertyDefinition<DateTime?> DateEpurationAutomatiqueProperty = ModelBase.Property<EpurationCNILModel, DateTime?>(x => x.DateEpurationAutomatique);
		private static readonly IPropertyDefinition<DateTime?> DateInformationProperty = ModelBase.Property<EpurationCNILModel, DateTime?>(x => x.DateInformation);
		private static readonly IPropertyDefinition<DateTime?> DateTransfertProperty = ModelBase.Property<EpurationCNILModel, DateTime?>(x => x.DateTransfert);


        #endregion Property Definitions
    }
}
