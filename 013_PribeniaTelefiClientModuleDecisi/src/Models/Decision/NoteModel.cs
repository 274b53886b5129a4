/*
 * Describes one note as a bindable model: identifiers, text, date, writer details and a per-note
 * flag. Each value is stored through its own static property definition and read or written via
 * GetValue and SetValue. No member computes anything, so Resume and RedacteurResume hold only what
 * a caller sets, and nothing builds them from the other fields.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public class NoteModel : ModelAbstractBase
    {
        /// <summary>
        /// IdNote is int while IdProjet and IdTarif are long, so an identifier above 2,147,483,647
        /// fits in the long fields but not in IdNote.
        /// </summary>
        private static readonly IPropertyDefinition<int> IdNoteProperty = Property<NoteModel, int>(x => x.IdNote);

        public int IdNote
        {
            get { return GetValue(IdNoteProperty); }
            set { SetValue(IdNoteProperty, value); }
        }

        private static readonly IPropertyDefinition<string> NoteTextProperty = Property<NoteModel, string>(x => x.NoteText);
        public string NoteText
        {
            get { return GetValue(NoteTextProperty); }
            set { SetValue(NoteTextProperty, value); }
        }

        /// <summary>
        /// DateNote is a non-nullable DateTime, so unlike DateMiseEnCirculation it cannot be null.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime> DateNoteProperty = Property<NoteModel, DateTime>(x => x.DateNote);
        public DateTime DateNote
        {
            get { return GetValue(DateNoteProperty); }
            set { SetValue(DateNoteProperty, value); }
        }

        private static readonly IPropertyDefinition<string> RedacteurLoginProperty = Property<NoteModel, string>(x => x.RedacteurLogin);
        public string RedacteurLogin
        {
            get { return GetValue(RedacteurLoginProperty); }
            set { SetValue(RedacteurLoginProperty, value); }
        }

        private static readonly IPropertyDefinition<string> RedacteurNomProperty = Property<NoteModel, string>(x => x.RedacteurNom);
        public string RedacteurNom
        {
            get { return GetValue(RedacteurNomProperty); }
            set { SetValue(RedacteurNomProperty, value); }
        }

        private static readonly IPropertyDefinition<string> RedacteurResumeProperty = Property<NoteModel, string>(x => x.RedacteurResume);
        public string RedacteurResume
        {
            get { return GetValue(RedacteurResumeProperty); }
            set { SetValue(RedacteurResumeProperty, value); }
        }

        private static readonly IPropertyDefinition<long> IdProjetProperty = Property<NoteModel, long>(x => x.IdProjet);
        public long IdProjet
        {
            get { return GetValue(IdProjetProperty); }
            set { SetValue(IdProjetProperty, value); }
        }

        /// <summary>
        /// IdTarif here is long, whereas TarifListTiersModel.IdTarif is a string. Passing a value
        /// between them needs parsing or formatting, and parsing fails on non-numeric text.
        /// </summary>
        private static readonly IPropertyDefinition<long> IdTarifProperty = Property<NoteModel, long>(x => x.IdTarif);
        public long IdTarif
        {
            get { return GetValue(IdTarifProperty); }
            set { SetValue(IdTarifProperty, value); }
        }

        /// <summary>
        /// Identifiants is a single string rather than a collection; this class does not split it.
        /// </summary>
        private static readonly IPropertyDefinition<string> IdentifiantsProperty = Property<NoteModel, string>(x => x.Identifiants);

        public string Identifiants
        {
            get { return GetValue(IdentifiantsProperty); }
            set { SetValue(IdentifiantsProperty, value); }
        }

        /// <summary>
        /// PeutAjouterNote sits on each note rather than on the collection that holds the notes, so
        /// two notes in one list can disagree.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAjouterNoteProperty = Property<NoteModel, bool>(x => x.PeutAjouterNote);

        public bool PeutAjouterNote
        {
            get { return GetValue(PeutAjouterNoteProperty); }
            set { SetValue(PeutAjouterNoteProperty, value); }
        }

        private static readonly IPropertyDefinition<string> ResumeProperty = Property<NoteModel, string>(x => x.Resume);

        public string Resume
        {
            get { return GetValue(ResumeProperty); }
            set { SetValue(ResumeProperty, value); }
        }
    }
}
