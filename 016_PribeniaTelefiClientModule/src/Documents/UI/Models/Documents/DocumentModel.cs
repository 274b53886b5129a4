/*
 * One row of the document list, holding a label and a Url. Both values are stored through the
 * model framework's property definitions rather than in backing fields.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.PresentationFramework;
using Caliburn.ModelFramework;
using System;

using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents;

namespace Pribenia.Telefi.Client.Module.Documents.UI.Models.Documents
{
  public class DocumentModel : ModelAbstractBase
  {
    public String Libelle
    {
      get
      {
        return this.GetValue(LibelleProperty);
      }
      set
      {
        this.SetValue(LibelleProperty, value);
      }
    }

    public String Url
    {
      get
      {
        // Document01ViewModel later hands this value to Process.Start.
        return this.GetValue(UrlProperty);
      }
      set
      {
        this.SetValue(UrlProperty, value);
      }
    }

    /// <summary>
    /// Being static initializers, these run before any instance exists, so declaring them after the
    /// accessors that use them is harmless.
    /// </summary>
    private readonly static IPropertyDefinition<String> LibelleProperty = Property<DocumentModel, String>(x => x.Libelle);
    private readonly static IPropertyDefinition<String> UrlProperty = Property<DocumentModel, String>(x => x.Url);
  }
}
