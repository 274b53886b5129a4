/*
 * Wraps a single agency comment string for view binding, stored through the model framework's
 * property definitions.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class DecisionCommentaireAgenceModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> CommentaireAgenceProperty = ModelBase.Property<DecisionCommentaireAgenceModel, string>(x => x.CommentaireAgence);

        public string CommentaireAgence
        {
            get { return GetValue<string>(CommentaireAgenceProperty); }
            set 
            { 
                // After the value is stored, the setter also raises a change notification for
                // CommentaireAgence, named through the lambda. It is raised on every assignment,
                // including one that repeats the current text.
                SetValue(CommentaireAgenceProperty, value);
                NotifyOfPropertyChange(() => CommentaireAgence);
            }
        }

        public DecisionCommentaireAgenceModel()
        {
        }
    }
}
