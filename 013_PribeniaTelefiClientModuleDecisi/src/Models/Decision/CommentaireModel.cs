/*
 * Holds an agency comment and a vendor comment, together with the vendor's identity (name, first
 * name, maiden name, label, phone) and three display flags. Every value is stored through a
 * private static property definition and read or written with the base GetValue/SetValue, so the
 * class carries no logic of its own beyond these accessors.
 */
using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class CommentaireModel : ModelAbstractBase
    {
        /// <summary>
        /// Private, so the definitions are reachable only through the public properties below.
        /// </summary>
        private static readonly IPropertyDefinition<string> CommentaireAgenceProperty = Property<CommentaireModel, string>(x => x.CommentaireAgence);
        private static readonly IPropertyDefinition<string> CommentaireVendeurProperty = Property<CommentaireModel, string>(x => x.CommentaireVendeur);
        /// <summary>
        /// The two Possede flags are stored values and are not computed from CommentaireAgence or
        /// CommentaireVendeur. Nothing in this class ties them to the text, so a comment can be
        /// non-empty while its flag is false, and whoever fills the texts must set the flags as
        /// well.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeCommentaireAgenceProperty = Property<CommentaireModel, bool>(x => x.PossedeCommentaireAgence);
        private static readonly IPropertyDefinition<bool> PossedeCommentaireVendeurProperty = Property<CommentaireModel, bool>(x => x.PossedeCommentaireVendeur);
        private static readonly IPropertyDefinition<string> TelephoneVendeurProperty = Property<CommentaireModel, string>(x => x.TelephoneVendeur);
        private static readonly IPropertyDefinition<string> NomVendeurProperty = Property<CommentaireModel, string>(x => x.NomVendeur);
        private static readonly IPropertyDefinition<string> PrenomVendeurProperty = Property<CommentaireModel, string>(x => x.PrenomVendeur);
        private static readonly IPropertyDefinition<string> NomJeuneFilleVendeurProperty = Property<CommentaireModel, string>(x => x.NomJeuneFilleVendeur);
        private static readonly IPropertyDefinition<string> LibelleVendeurProperty = Property<CommentaireModel, string>(x => x.LibelleVendeur);
        /// <summary>
        /// Also a stored flag, independent of whether any vendor field holds a value.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherVendeurProperty = Property<CommentaireModel, bool>(x => x.DoitAfficherVendeur);

        public string CommentaireAgence
        {
            get { return GetValue(CommentaireAgenceProperty); }
            set { SetValue(CommentaireAgenceProperty, value); }
        }

        public string CommentaireVendeur
        {
            get { return GetValue(CommentaireVendeurProperty); }
            set { SetValue(CommentaireVendeurProperty, value); }
        }

        public string LibelleVendeur
        {
            get { return GetValue(LibelleVendeurProperty); }
            set { SetValue(LibelleVendeurProperty, value); }
        }

        public string NomVendeur
        {
            get { return GetValue(NomVendeurProperty); }
            set { SetValue(NomVendeurProperty, value); }
        }

        public string NomJeuneFilleVendeur
        {
            get { return GetValue(NomJeuneFilleVendeurProperty); }
            set { SetValue(NomJeuneFilleVendeurProperty, value); }
        }

        public bool DoitAfficherVendeur
        {
            get { return GetValue(DoitAfficherVendeurProperty); }
            set { SetValue(DoitAfficherVendeurProperty, value); }
        }

        public bool PossedeCommentaireAgence
        {
            get { return GetValue(PossedeCommentaireAgenceProperty); }
            set { SetValue(PossedeCommentaireAgenceProperty, value); }
        }

        public bool PossedeCommentaireVendeur
        {
            get { return GetValue(PossedeCommentaireVendeurProperty); }
            set { SetValue(PossedeCommentaireVendeurProperty, value); }
        }

        public string PrenomVendeur
        {
            get { return GetValue(PrenomVendeurProperty); }
            set { SetValue(PrenomVendeurProperty, value); }
        }

        /// <summary>
        /// Kept as text, so spacing and leading zeros are preserved as given; no format check
        /// happens here.
        /// </summary>
        public string TelephoneVendeur
        {
            get { return GetValue(TelephoneVendeurProperty); }
            set { SetValue(TelephoneVendeurProperty, value); }
        }
    }


}
