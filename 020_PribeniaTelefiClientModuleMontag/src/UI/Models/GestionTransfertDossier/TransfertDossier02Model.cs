/*
 * Gathers the state of a screen built from three step sub-models, Etape0 to Etape2. It also holds
 * the current step code, a BindableCollection of possible step codes and a separate count of them,
 * a label, a contractant name, affaire and projet numbers, and two popup messages with a URL. The
 * class keeps no instance fields: each property reads and writes through GetValue and SetValue on
 * a static IPropertyDefinition, and those calls reach storage held by ModelAbstractBase.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    using System;

    using global::Caliburn.ModelFramework;
	using global::Caliburn.PresentationFramework;

	using Pribenia.Telefi.Bo;
	using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

	public class TransfertDossier02Model : ModelAbstractBase
	{
		public static readonly IPropertyDefinition<TransfertDossier02Etape0Model> Etape0Property = Property<TransfertDossier02Model, TransfertDossier02Etape0Model>(m => m.Etape0);

		public TransfertDossier02Etape0Model Etape0
		{
			get => this.GetValue(Etape0Property);
			set => this.SetValue(Etape0Property, value);
		}

		public static readonly IPropertyDefinition<TransfertDossier02Etape1Model> Etape1Property = Property<TransfertDossier02Model, TransfertDossier02Etape1Model>(m => m.Etape1);

		public TransfertDossier02Etape1Model Etape1
		{
			get => this.GetValue(Etape1Property);
			set => this.SetValue(Etape1Property, value);
		}
		
        public static readonly IPropertyDefinition<TransfertDossier02Etape2Model> Etape2Property = Property<TransfertDossier02Model, TransfertDossier02Etape2Model>(m => m.Etape2);

        public TransfertDossier02Etape2Model Etape2
		{
			get => this.GetValue(Etape2Property);
			set => this.SetValue(Etape2Property, value);
		}
		
        /// <summary>
        /// EtapeEnCoursCode and EtapePossibleCodes are independent. Nothing here ensures the
        /// current code appears among the possible codes, so a caller that changes one must keep
        /// the other consistent.
        /// </summary>
        public static readonly IPropertyDefinition<string> EtapeEnCoursCodeProperty = Property<TransfertDossier02Model, string>(m => m.EtapeEnCoursCode);

        public string EtapeEnCoursCode
		{
			get => this.GetValue(EtapeEnCoursCodeProperty);
			set => this.SetValue(EtapeEnCoursCodeProperty, value);
		}

		/// <summary>
		/// BindableCollection raises collection-change notifications, so adding or removing a code
		/// reaches bound lists without reassigning this property.
		/// </summary>
		public static readonly IPropertyDefinition<BindableCollection<string>> EtapePossibleCodesProperty = Property<TransfertDossier02Model, BindableCollection<string>>(m => m.EtapePossibleCodes);

		public BindableCollection<string> EtapePossibleCodes
		{
			get => this.GetValue(EtapePossibleCodesProperty);
			set => this.SetValue(EtapePossibleCodesProperty, value);
		}

		public static readonly IPropertyDefinition<string> LibelleBienProperty = Property<TransfertDossier02Model, String>(x => x.LibelleBien);

		public string LibelleBien
		{
			get => this.GetValue(LibelleBienProperty);
			set => this.SetValue(LibelleBienProperty, value);
		}

		/// <summary>
		/// The count is stored on its own and is not computed from EtapePossibleCodes.Count. For
		/// example, if a third code is added to a two-element collection, this property still reads
		/// 2 until it is set to 3.
		/// </summary>
		public int NombreEtapesPossibles
		{
			get { return this.GetValue(NombreEtapesPossiblesProperty); }
			set { this.SetValue(NombreEtapesPossiblesProperty, value); }
		}

		public static readonly IPropertyDefinition<int> NombreEtapesPossiblesProperty = Property<TransfertDossier02Model, int>(m => m.NombreEtapesPossibles);

		public static readonly IPropertyDefinition<string> NomContractantProperty = Property<TransfertDossier02Model, String>(x => x.NomContractant);

		public string NomContractant
		{
			get => this.GetValue(NomContractantProperty);
			set => this.SetValue(NomContractantProperty, value);
		}

		/// <summary>
		/// NumeroAffaire and NumeroProjet are non-nullable long, so a missing number cannot be held
		/// as null.
		/// </summary>
		public static readonly IPropertyDefinition<long> NumeroAffaireProperty = Property<TransfertDossier02Model, long>(x => x.NumeroAffaire);

		public long NumeroAffaire
		{
			get => this.GetValue(NumeroAffaireProperty);
			set => this.SetValue(NumeroAffaireProperty, value);
		}

		public static readonly IPropertyDefinition<long> NumeroProjetProperty = Property<TransfertDossier02Model, long>(x => x.NumeroProjet);

		public long NumeroProjet
		{
			get => this.GetValue(NumeroProjetProperty);
			set => this.SetValue(NumeroProjetProperty, value);
		}

        /// <summary>
        /// This definition and the two below are private. Outside the class, these three values can
        /// be reached only through their properties.
        /// </summary>
        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupVivaContactProperty = Property<TransfertDossier02Model, string>(x => x.MessageToDisplayInPopupVivaContact);

        public string MessageToDisplayInPopupVivaContact
        {
            get => this.GetValue(MessageToDisplayInPopupVivaContactProperty);
            set => this.SetValue(MessageToDisplayInPopupVivaContactProperty, value);
        }

        private static readonly IPropertyDefinition<string> UrlDauProperty = Property<TransfertDossier02Model, string>(x => x.UrlDau);

        public string UrlDau
        {
            get => this.GetValue(UrlDauProperty);
            set => this.SetValue(UrlDauProperty, value);
        }

        private static readonly IPropertyDefinition<string> MessageToDisplayInPopupDauProperty = Property<TransfertDossier02Model, string>(x => x.MessageToDisplayInPopupDau);

        public string MessageToDisplayInPopupDau
        {
            get => this.GetValue(MessageToDisplayInPopupDauProperty);
            set => this.SetValue(MessageToDisplayInPopupDauProperty, value);
        }
    }
}
