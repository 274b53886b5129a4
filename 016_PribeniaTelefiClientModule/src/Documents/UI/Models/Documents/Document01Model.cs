/*
 * Model of the Documents screen, holding the list of documents to display as a single bindable
 * collection.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Bo;
using Caliburn.ModelFramework;
using Caliburn.Core.InversionOfControl;
using Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents;

namespace Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents
{
  public class Document01Model : ModelAbstractBase
  {

    #region Liste des documents

    /// <summary>
    /// The second lambda supplies a new empty collection as the default value, so a model that is
    /// never assigned a list still binds to an empty collection.
    /// </summary>
    private readonly static IPropertyDefinition<BindableCollection<DocumentModel>> ListDocumentsProperty = Property<Document01Model, BindableCollection<DocumentModel>>(x => x.ListDocuments, () => { return new BindableCollection<DocumentModel>(); });
    public BindableCollection<DocumentModel> ListDocuments
    {
      get { return this.GetValue(ListDocumentsProperty); }
      set { this.SetValue(ListDocumentsProperty, value); }
    }
    #endregion

  }
}
