/*
 * Holds five strings and one flag as a model object that only stores values. Every property goes
 * through a private static definition and the base class GetValue and SetValue. Whatever
 * notification or tracking that store gives therefore applies to each property in the same way.
 * Nothing here checks, parses or links the values. Any format that IdPolitiquePrix or
 * TypesPolitiquePrixPossibleCode follows is kept by the code that assigns them, not by this class.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    public class PolitiquePrixPossibleModel : ModelAbstractBase
    {
        /// <summary>
        /// All six definitions are private, so outside code can reach these values only through the
        /// properties below.
        /// </summary>
        private static readonly IPropertyDefinition<string> CommentaireProperty = Property<PolitiquePrixPossibleModel, string>(x => x.Commentaire);

        private static readonly IPropertyDefinition<string> DetailsProperty = Property<PolitiquePrixPossibleModel, string>(x => x.Details);

        private static readonly IPropertyDefinition<bool> EstSelectionnableProperty = Property<PolitiquePrixPossibleModel, bool>(x => x.EstSelectionnable);

        private static readonly IPropertyDefinition<string> IdPolitiquePrixProperty = Property<PolitiquePrixPossibleModel, string>(x => x.IdPolitiquePrix);

        private static readonly IPropertyDefinition<string> LibelleProperty = Property<PolitiquePrixPossibleModel, string>(x => x.Libelle);

        private static readonly IPropertyDefinition<string> TypesPolitiquePrixPossibleCodeProperty = Property<PolitiquePrixPossibleModel, string>(x => x.TypesPolitiquePrixPossibleCode);

        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        public string Details
        {
            get { return GetValue(DetailsProperty); }
            set { SetValue(DetailsProperty, value); }
        }

        /// <summary>
        /// The only non-string value here; as a plain bool it is always true or false and never
        /// null.
        /// </summary>
        public bool EstSelectionnable
        {
            get { return GetValue(EstSelectionnableProperty); }
            set { SetValue(EstSelectionnableProperty, value); }
        }

        /// <summary>
        /// Stored as a string, not a number, so any comparison on it is a text comparison.
        /// </summary>
        public string IdPolitiquePrix
        {
            get { return GetValue(IdPolitiquePrixProperty); }
            set { SetValue(IdPolitiquePrixProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        public string TypesPolitiquePrixPossibleCode
        {
            get { return GetValue(TypesPolitiquePrixPossibleCodeProperty); }
            set { SetValue(TypesPolitiquePrixPossibleCodeProperty, value); }
        }
    }
}
