/*
 * Gathers an agency comment and a seller comment, plus the seller's identity and phone number, for
 * display. Each field is stored through a Caliburn ModelFramework property definition, and all of
 * them sit inside one region. The three boolean properties are independent values, not computed
 * from the strings, so whoever fills the model must set text and flags together; nothing here
 * keeps them in step.
 */
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class CommentaireModel : Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ModelAbstractBase
    {
        #region Property onChange

        /// <summary>
        /// These definitions are static, so there is one per type, while the values they key are
        /// held per instance.
        /// </summary>
        private static readonly IPropertyDefinition<string> CommentaireAgenceProperty =
            Property<CommentaireModel, string>(
                x => x.CommentaireAgence
            );

        public string CommentaireAgence
        {
            get { return GetValue(CommentaireAgenceProperty); }
            set { SetValue(CommentaireAgenceProperty, value); }
        }

        private static readonly IPropertyDefinition<string> CommentaireVendeurProperty =
            Property<CommentaireModel, string>(
                x => x.CommentaireVendeur
            );

        public string CommentaireVendeur
        {
            get { return GetValue(CommentaireVendeurProperty); }
            set { SetValue(CommentaireVendeurProperty, value); }
        }

        private static readonly IPropertyDefinition<string> NomVendeurProperty =
             Property<CommentaireModel, string>(
                 x => x.NomVendeur
             );

        public string NomVendeur
        {
            get { return GetValue(NomVendeurProperty); }
            set { SetValue(NomVendeurProperty, value); }
        }

        /// <summary>
        /// This is stored as a separate string beside NomVendeur. The model neither chooses between
        /// the two names nor builds a display name from them.
        /// </summary>
        private static readonly IPropertyDefinition<string> NomJeuneFilleVendeurProperty =
             Property<CommentaireModel, string>(
                 x => x.NomJeuneFilleVendeur
             );

        public string NomJeuneFilleVendeur
        {
            get { return GetValue(NomJeuneFilleVendeurProperty); }
            set { SetValue(NomJeuneFilleVendeurProperty, value); }
        }

        /// <summary>
        /// PossedeCommentaireAgence is not derived from CommentaireAgence. Setting the text leaves
        /// this flag unchanged until it is set as well, and clearing the text does not reset it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeCommentaireAgenceProperty =
            Property<CommentaireModel, bool>(
                x => x.PossedeCommentaireAgence
            );

        public bool PossedeCommentaireAgence
        {
            get { return GetValue(PossedeCommentaireAgenceProperty); }
            set { SetValue(PossedeCommentaireAgenceProperty, value); }
        }

        /// <summary>
        /// The same holds for PossedeCommentaireVendeur and CommentaireVendeur.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeCommentaireVendeurProperty =
            Property<CommentaireModel, bool>(
                x => x.PossedeCommentaireVendeur
            );

        public bool PossedeCommentaireVendeur
        {
            get { return GetValue(PossedeCommentaireVendeurProperty); }
            set { SetValue(PossedeCommentaireVendeurProperty, value); }
        }

        private static readonly IPropertyDefinition<string> PrenomVendeurProperty =
             Property<CommentaireModel, string>(
                 x => x.PrenomVendeur
             );

        public string PrenomVendeur
        {
            get { return GetValue(PrenomVendeurProperty); }
            set { SetValue(PrenomVendeurProperty, value); }
        }

        /// <summary>
        /// This is a plain string, and no format or length rule is enforced on it here.
        /// </summary>
        private static readonly IPropertyDefinition<string> TelephoneVendeurProperty =
             Property<CommentaireModel, string>(
                 x => x.TelephoneVendeur
             );

        public string TelephoneVendeur
        {
            get { return GetValue(TelephoneVendeurProperty); }
            set { SetValue(TelephoneVendeurProperty, value); }
        }

        /// <summary>
        /// LibelleVendeur is a further free-text field, separate from the name and first-name
        /// fields.
        /// </summary>
        private static readonly IPropertyDefinition<string> LibelleVendeurProperty =
             Property<CommentaireModel, string>(
                 x => x.LibelleVendeur
             );

        public string LibelleVendeur
        {
            get { return GetValue(LibelleVendeurProperty); }
            set { SetValue(LibelleVendeurProperty, value); }
        }

        /// <summary>
        /// DoitAfficherVendeur is set by callers and read as it is. It does not look at whether any
        /// seller field holds a value.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherVendeurProperty =
             Property<CommentaireModel, bool>(
                 x => x.DoitAfficherVendeur
             );

        public bool DoitAfficherVendeur
        {
            get { return GetValue(DoitAfficherVendeurProperty); }
            set { SetValue(DoitAfficherVendeurProperty, value); }
        }

        #endregion
    }
}
