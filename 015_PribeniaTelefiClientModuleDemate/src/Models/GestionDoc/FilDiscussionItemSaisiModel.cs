/*
 * Holds the note being typed into a discussion thread: its text, date, author login, name and
 * type, tariff id, header, and a flag for whether adding is allowed. Values are stored through the
 * base class GetValue and SetValue, keyed by static definitions. ToItem turns the typed note into
 * a new FilDiscussionItemModel, the type used for notes already in the thread, so the entry can be
 * added to a list without sharing this instance.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc
{
    using System;
    using Caliburn.ModelFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    public class FilDiscussionItemSaisiModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<int> IdNoteProperty = ModelBase.Property<FilDiscussionItemSaisiModel, int>(x => x.IdNote);
        private static readonly IPropertyDefinition<string> NoteTextProperty = ModelBase.Property<FilDiscussionItemSaisiModel, string>(x => x.NoteText);
        private static readonly IPropertyDefinition<DateTime> DateNoteProperty = ModelBase.Property<FilDiscussionItemSaisiModel, DateTime>(x => x.DateNote);
        private static readonly IPropertyDefinition<string> RedacteurLoginProperty = ModelBase.Property<FilDiscussionItemSaisiModel, string>(x => x.RedacteurLogin);
        private static readonly IPropertyDefinition<string> RedacteurNomProperty = ModelBase.Property<FilDiscussionItemSaisiModel, string>(x => x.RedacteurNom);
        private static readonly IPropertyDefinition<long> IdTarifProperty = ModelBase.Property<FilDiscussionItemSaisiModel, long>(x => x.IdTarif);
        /// <summary>
        /// PeutAjouterNote belongs only to the typed note. ToItem does not carry it over, and the
        /// item type has PeutEditer and PeutSupprimer instead.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAjouterNoteProperty = ModelBase.Property<FilDiscussionItemSaisiModel, bool>(x => x.PeutAjouterNote);
        private static readonly IPropertyDefinition<string> EnteteProperty = ModelBase.Property<FilDiscussionItemSaisiModel, string>(x => x.Entete);
        private static readonly IPropertyDefinition<string> RedacteurTypeProperty = ModelBase.Property<FilDiscussionItemSaisiModel, string>(x => x.RedacteurType);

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

        public bool PeutAjouterNote
        {
            get { return this.GetValue(PeutAjouterNoteProperty); }
            set { this.SetValue(PeutAjouterNoteProperty, value); }
        }

        public string Entete
        {
            get { return this.GetValue(EnteteProperty); }
            set { this.SetValue(EnteteProperty, value); }
        }

        /// <summary>
        /// Unlike the other accessors, this one calls GetValue and SetValue without this., which
        /// resolves to the same inherited members.
        /// </summary>
        public string RedacteurType
        {
            get { return GetValue(RedacteurTypeProperty); }
            set { SetValue(RedacteurTypeProperty, value); }
        }

        /// <summary>
        /// Builds a fresh item on each call, copying seven of the nine values. IdNote is not
        /// copied, so the new item keeps its own default id until one is assigned. PeutAjouterNote
        /// is dropped, and the item's PeutEditer and PeutSupprimer are left unset. Editing this
        /// model after the call does not change the returned item, since each value is assigned
        /// once at construction.
        /// </summary>
        public FilDiscussionItemModel ToItem()
        {
            return new FilDiscussionItemModel
            {
                NoteText = this.NoteText,
                DateNote = this.DateNote,
                RedacteurLogin = this.RedacteurLogin,
                RedacteurNom = this.RedacteurNom,
                RedacteurType = this.RedacteurType,
                IdTarif = this.IdTarif,
                Entete = this.Entete
            };
        }
    }
}
