/*
 * Holds one person's cotation data as a bindable model: seven code strings, five detail
 * sub-models, and name and role text. No property keeps its value in its own field. Each one reads
 * and writes through GetValue and SetValue, keyed by the static property definition declared just
 * above it. Property builds each definition once for the type from a lambda that selects the
 * property, so all instances share the definitions while each instance keeps its own values. No
 * member here reads another, so the properties can be set in any order.
 */
using System;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// GetValue, SetValue and Property are not declared here, so they come through the
    /// ModelAbstractBase chain; this class adds only property declarations.
    /// </summary>
    public class CotationModel : ModelAbstractBase
    {
        #region PROPRIETES

        /// <summary>
        /// Every block follows one pattern: a static definition whose lambda selects its own
        /// property, and a getter and setter that pass that same definition. If a block is copied
        /// and its lambda or field is not updated, two properties end up sharing one stored value.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageFCCNProperty =
            Property<CotationModel, string>(x => x.CodeFichageFCCN);
        /// <summary>
        /// The codes are plain strings with no check or formatting here. Whatever is assigned is
        /// passed to SetValue unchanged.
        /// </summary>
        public string CodeFichageFCCN
        {
            get { return GetValue(CodeFichageFCCNProperty); }
            set { SetValue(CodeFichageFCCNProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageFCCSProperty =
            Property<CotationModel, string>(x => x.CodeFichageFCCS);
        public string CodeFichageFCCS
        {
            get { return GetValue(CodeFichageFCCSProperty); }
            set { SetValue(CodeFichageFCCSProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageFICPProperty =
            Property<CotationModel, string>(x => x.CodeFichageFICP);
        public string CodeFichageFICP
        {
            get { return GetValue(CodeFichageFICPProperty); }
            set { SetValue(CodeFichageFICPProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageWDCProperty =
            Property<CotationModel, string>(x => x.CodeFichageWDC);
        public string CodeFichageWDC
        {
            get { return GetValue(CodeFichageWDCProperty); }
            set { SetValue(CodeFichageWDCProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageORTProperty =
            Property<CotationModel, string>(x => x.CodeFichageORT);
        public string CodeFichageORT
        {
            get { return GetValue(CodeFichageORTProperty); }
            set { SetValue(CodeFichageORTProperty, value); }
        }

        /// <summary>
        /// Of the seven codes, only FCCN, FCCS, FICP, WDC and ORT have a matching detail property
        /// below. FBES and FBEN exist only as strings.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageFBESProperty =
            Property<CotationModel, string>(x => x.CodeFichageFBES);
        public string CodeFichageFBES
        {
            get { return GetValue(CodeFichageFBESProperty); }
            set { SetValue(CodeFichageFBESProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CodeFichageFBENProperty =
            Property<CotationModel, string>(x => x.CodeFichageFBEN);
        public string CodeFichageFBEN
        {
            get { return GetValue(CodeFichageFBENProperty); }
            set { SetValue(CodeFichageFBENProperty, value); }
        }

        /// <summary>
        /// Both FCC detail properties use the same CotationFCCModel type but have separate
        /// definitions, so the Nom and Siret details are stored and replaced independently.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<CotationFCCModel> DetailCotationFCCNomProperty =
            Property<CotationModel, CotationFCCModel>(x => x.DetailCotationFCCNom);
        public CotationFCCModel DetailCotationFCCNom
        {
            get { return GetValue(DetailCotationFCCNomProperty); }
            set { SetValue(DetailCotationFCCNomProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<CotationFCCModel> DetailCotationFCCSiretProperty =
            Property<CotationModel, CotationFCCModel>(x => x.DetailCotationFCCSiret);
        public CotationFCCModel DetailCotationFCCSiret
        {
            get { return GetValue(DetailCotationFCCSiretProperty); }
            set { SetValue(DetailCotationFCCSiretProperty, value); }
        }

        /// <summary>
        /// Each remaining detail property holds its own model type, so assigning a model of the
        /// wrong kind fails at compile time.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<CotationFICPModel> DetailCotationFICPProperty =
            Property<CotationModel, CotationFICPModel>(x => x.DetailCotationFICP);
        public CotationFICPModel DetailCotationFICP
        {
            get { return GetValue(DetailCotationFICPProperty); }
            set { SetValue(DetailCotationFICPProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<CotationWDCModel> DetailCotationWDCProperty =
            Property<CotationModel, CotationWDCModel>(x => x.DetailCotationWDC);
        public CotationWDCModel DetailCotationWDC
        {
            get { return GetValue(DetailCotationWDCProperty); }
            set { SetValue(DetailCotationWDCProperty, value); }
        }

        private static readonly Caliburn.ModelFramework.IPropertyDefinition<CotationORTModel> DetailCotationORTProperty =
            Property<CotationModel, CotationORTModel>(x => x.DetailCotationORT);
        public CotationORTModel DetailCotationORT
        {
            get { return GetValue(DetailCotationORTProperty); }
            set { SetValue(DetailCotationORTProperty, value); }
        }

        /// <summary>
        /// The definition is typed with String and the property with string. These are the same
        /// type, and String resolves here only because of the using System directive.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<String> NomEtPrenomProperty =
            Property<CotationModel, string>(x => x.NomEtPrenom);
        public string NomEtPrenom
        {
            get { return GetValue(NomEtPrenomProperty); }
            set { SetValue(NomEtPrenomProperty, value); }
        }

        /// <summary>
        /// The field RolePropery is referenced three times: in its declaration, the getter and the
        /// setter. A rename has to change all three together.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> RolePropery =
            Property<CotationModel, string>(x => x.Role);
        public string Role
        {
            get { return GetValue(RolePropery); }
            set { SetValue(RolePropery, value); }
        }

        /// <summary>
        /// Role and RoleLibelle are stored independently; setting one leaves the other as it was,
        /// and nothing here keeps them consistent.
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<string> RoleLibelleProperty =
            Property<CotationModel, string>(x => x.RoleLibelle);
        public string RoleLibelle
        {
            get { return GetValue(RoleLibelleProperty); }
            set { SetValue(RoleLibelleProperty, value); }
        }
        #endregion
    }
}
