/*
 * Wraps a collection of DecisionModel items and an agency comment in a bindable model.
 */
using System.Collections.ObjectModel;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class GestionDecisionsModel : ModelAbstractBase
    {
        public ObservableCollection<DecisionModel> Decisions { get; set; }

        private static readonly IPropertyDefinition<string> CommentaireAgenceProperty = Property<GestionDecisionsModel, string>(x => x.CommentaireAgence);

        public string CommentaireAgence
        {
            get { return GetValue(CommentaireAgenceProperty); }
            set
            {
                SetValue(CommentaireAgenceProperty, value);

                // Raised after SetValue, so a listener that reads CommentaireAgence in its handler
                // already sees the new value.
                NotifyOfPropertyChange(() => CommentaireAgence);
            }
        }
    }
}
