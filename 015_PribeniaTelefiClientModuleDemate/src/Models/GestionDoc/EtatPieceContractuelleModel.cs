/*
 * Holds the displayed state of one contractual document as a set of bindable values: labels for
 * the document, its category, number, control and motive, a message, a state icon and two display
 * flags. Every property reads and writes through GetValue and SetValue on the base class, keyed by
 * a static definition, so the class keeps no fields of its own and no property depends on another.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System.Windows.Media;

    public class EtatPieceContractuelleModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is static, so all instances share one descriptor per property. The
        /// lambda only names the property it describes, and each instance keeps its own value in
        /// the base class store.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AfficherToolTipProperty = ModelBase.Property<EtatPieceContractuelleModel, bool>(x => x.AfficherToolTip);
        private static readonly IPropertyDefinition<string> CategorieDocumentProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.CategorieDocument);
        private static readonly IPropertyDefinition<bool> EstLignePairProperty = ModelBase.Property<EtatPieceContractuelleModel, bool>(x => x.EstLignePair);
        private static readonly IPropertyDefinition<string> LibelleControleProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.LibelleControle);
        private static readonly IPropertyDefinition<string> LibelleDocumentProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.LibelleDocument);
        private static readonly IPropertyDefinition<string> LibelleMotifProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.LibelleMotif);
        private static readonly IPropertyDefinition<string> MessageProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.Message);
        private static readonly IPropertyDefinition<string> NumeroDocumentProperty = ModelBase.Property<EtatPieceContractuelleModel, string>(x => x.NumeroDocument);
        private static readonly IPropertyDefinition<ImageSource> LogoEtatDocumentProperty = ModelBase.Property<EtatPieceContractuelleModel, ImageSource>(x => x.LogoEtatDocument);

        /// <summary>
        /// Only stored here; nothing in this class sets it from Message or any other property, so
        /// the code that fills the row must decide it.
        /// </summary>
        public bool AfficherToolTip
        {
            get { return GetValue(AfficherToolTipProperty); }
            set { SetValue(AfficherToolTipProperty, value); }
        }

        public string CategorieDocument
        {
            get { return GetValue(CategorieDocumentProperty); }
            set { SetValue(CategorieDocumentProperty, value); }
        }

        /// <summary>
        /// A plain stored flag, not computed from any index. Whoever builds a list of these models
        /// must set it on each row, and set it again if the rows are reordered.
        /// </summary>
        public bool EstLignePair
        {
            get { return GetValue(EstLignePairProperty); }
            set { SetValue(EstLignePairProperty, value); }
        }

        public string LibelleControle
        {
            get { return GetValue(LibelleControleProperty); }
            set { SetValue(LibelleControleProperty, value); }
        }

        public string LibelleDocument
        {
            get { return GetValue(LibelleDocumentProperty); }
            set { SetValue(LibelleDocumentProperty, value); }
        }

        public string LibelleMotif
        {
            get { return GetValue(LibelleMotifProperty); }
            set { SetValue(LibelleMotifProperty, value); }
        }

        public string Message
        {
            get { return GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public string NumeroDocument
        {
            get { return GetValue(NumeroDocumentProperty); }
            set { SetValue(NumeroDocumentProperty, value); }
        }

        /// <summary>
        /// Held as a WPF ImageSource, so an Image element can bind to it directly without
        /// conversion. The class does not choose it from any other property.
        /// </summary>
        public ImageSource LogoEtatDocument
        {
            get { return GetValue(LogoEtatDocumentProperty); }
            set { SetValue(LogoEtatDocumentProperty, value); }
        }
    }
}
