/*
 * Describes a discussion thread in three parts: a visibility flag, the list of existing notes as
 * FilDiscussionItemModel entries, and the note being typed as a FilDiscussionItemSaisiModel. The
 * typed note and the listed notes are separate types, and FilDiscussionItemSaisiModel.ToItem
 * bridges them by producing a new list entry from what was typed. All values live in the base
 * class store behind static definitions and are read and written through GetValue and SetValue.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using System;
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    public class FilDiscussionModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<bool> EstVisibleProperty = ModelBase.Property<FilDiscussionModel, bool>(x => x.EstVisible);
        private static readonly IPropertyDefinition<FilDiscussionItemSaisiModel> ItemSaisiProperty = ModelBase.Property<FilDiscussionModel, FilDiscussionItemSaisiModel>(x => x.ItemSaisi);
        private static readonly IPropertyDefinition<BindableCollection<FilDiscussionItemModel>> ItemsProperty = ModelBase.Property<FilDiscussionModel, BindableCollection<FilDiscussionItemModel>>(x => x.Items);

        public bool EstVisible
        {
            get { return GetValue(EstVisibleProperty); }
            set { SetValue(EstVisibleProperty, value); }
        }

        /// <summary>
        /// Setting Items replaces the whole collection through SetValue. Adding or removing notes
        /// inside the current collection does not pass through this setter, so any change
        /// notification for those edits comes from the collection itself.
        /// </summary>
        public BindableCollection<FilDiscussionItemModel> Items
        {
            get { return GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Nothing here resets the typed note after ToItem is used, so the same instance stays in
        /// place until it is replaced.
        /// </summary>
        public FilDiscussionItemSaisiModel ItemSaisi
        {
            get { return GetValue(ItemSaisiProperty); }
            set { SetValue(ItemSaisiProperty, value); }
        }
    }

    /// <summary>
    /// One note already in the thread. It has the same fields as the typed note, without
    /// PeutAjouterNote but with per-note PeutEditer and PeutSupprimer flags. Those two flags are
    /// plain stored values, not computed from RedacteurLogin or any other property.
    /// </summary>
    public class FilDiscussionItemModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<int> IdNoteProperty = ModelBase.Property<FilDiscussionItemModel, int>(x => x.IdNote);
        private static readonly IPropertyDefinition<string> NoteTextProperty = ModelBase.Property<FilDiscussionItemModel, string>(x => x.NoteText);
        private static readonly IPropertyDefinition<DateTime> DateNoteProperty = ModelBase.Property<FilDiscussionItemModel, DateTime>(x => x.DateNote);
        private static readonly IPropertyDefinition<string> RedacteurLoginProperty = ModelBase.Property<FilDiscussionItemModel, string>(x => x.RedacteurLogin);
        private static readonly IPropertyDefinition<string> RedacteurNomProperty = ModelBase.Property<FilDiscussionItemModel, string>(x => x.RedacteurNom);
        private static readonly IPropertyDefinition<long> IdTarifProperty = ModelBase.Property<FilDiscussionItemModel, long>(x => x.IdTarif);
        private static readonly IPropertyDefinition<string> EnteteProperty = ModelBase.Property<FilDiscussionItemModel, string>(x => x.Entete);
        private static readonly IPropertyDefinition<string> RedacteurTypeProperty = ModelBase.Property<FilDiscussionItemModel, string>(x => x.RedacteurType);
        private static readonly IPropertyDefinition<bool> PeutEditerProperty = ModelBase.Property<FilDiscussionItemModel, bool>(x => x.PeutEditer);
        private static readonly IPropertyDefinition<bool> PeutSupprimerProperty = ModelBase.Property<FilDiscussionItemModel, bool>(x => x.PeutSupprimer);

        /// <summary>
        /// IdNote is the only identifying value here, and ToItem does not set it, so an item built
        /// from a typed note holds the default until the id is assigned.
        /// </summary>
        public int IdNote
        {
            get { return this.GetValue(IdNoteProperty); }
            set { this.SetValue(IdNoteProperty, value); }
        }

        public string NoteText
        {
            get { return this.GetValue(NoteTextProperty); }
            set { this.SetValue(NoteTextProperty, value); }
        }

        public DateTime DateNote
        {
            get { return this.GetValue(DateNoteProperty); }
            set { this.SetValue(DateNoteProperty, value); }
        }

        public string RedacteurLogin
        {
            get { return this.GetValue(RedacteurLoginProperty); }
            set { this.SetValue(RedacteurLoginProperty, value); }
        }

        public string RedacteurNom
        {
            get { return this.GetValue(RedacteurNomProperty); }
            set { this.SetValue(RedacteurNomProperty, value); }
        }

        public long IdTarif
        {
            get { return this.GetValue(IdTarifProperty); }
            set { this.SetValue(IdTarifProperty, value); }
        }

        public string Entete
        {
            get { return this.GetValue(EnteteProperty); }
            set { this.SetValue(EnteteProperty, value); }
        }

        public string RedacteurType
        {
            get { return GetValue(RedacteurTypeProperty); }
            set { SetValue(RedacteurTypeProperty, value); }
        }

        /// <summary>
        /// PeutEditer and PeutSupprimer are independent: either can be true without the other, and
        /// editing NoteText changes neither.
        /// </summary>
        public bool PeutEditer
        {
            get { return this.GetValue(PeutEditerProperty); }
            set { this.SetValue(PeutEditerProperty, value); }
        }
 
        public bool PeutSupprimer
        {
            get { return this.GetValue(PeutSupprimerProperty); }
            set { this.SetValue(PeutSupprimerProperty, value); }
        }
    }
}
