/*
 * Models notes and a holder for a list of them. Each NoteModel value lives in storage managed by
 * ModelAbstractBase and the Caliburn model framework rather than in fields. Each value is reached
 * through one static property definition and the GetValue and SetValue calls. GestionNotesModel
 * keeps its notes in an ObservableCollection held by an ordinary auto-property outside that
 * storage.
 */
using System.Collections.ObjectModel;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class NoteModel : ModelAbstractBase
    {

        #region Constructeurs

        public NoteModel()
        {
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Each definition is built once when the type initialises. The lambda only selects which
        /// property it stands for, and the same definition object serves every NoteModel instance.
        /// </summary>
        private static readonly IPropertyDefinition<int> IdNoteProperty = Property<NoteModel, int>((x) => x.IdNote);
        public int IdNote
        {
            get { return GetValue(IdNoteProperty); }
            set { SetValue(IdNoteProperty, value); }
        }
        private static readonly IPropertyDefinition<string> NoteTextProperty = Property<NoteModel, string>((x) => x.NoteText);
        public string NoteText
        {
            get { return GetValue(NoteTextProperty); }
            set { SetValue(NoteTextProperty, value); }
        }
        /// <summary>
        /// DateNote spells out System.DateTime in full because the file has no using System
        /// directive.
        /// </summary>
        private static readonly IPropertyDefinition<System.DateTime> DateNoteProperty = Property<NoteModel, System.DateTime>((x) => x.DateNote);
        public System.DateTime DateNote
        {
            get { return GetValue(DateNoteProperty); }
            set { SetValue(DateNoteProperty, value); }
        }
        private static readonly IPropertyDefinition<string> RedacteurLoginProperty = Property<NoteModel, string>((x) => x.RedacteurLogin);
        public string RedacteurLogin
        {
            get { return GetValue(RedacteurLoginProperty); }
            set { SetValue(RedacteurLoginProperty, value); }
        }
        private static readonly IPropertyDefinition<string> RedacteurNomProperty = Property<NoteModel, string>((x) => x.RedacteurNom);
        public string RedacteurNom
        {
            get { return GetValue(RedacteurNomProperty); }
            set { SetValue(RedacteurNomProperty, value); }
        }
        private static readonly IPropertyDefinition<string> RedacteurResumeProperty = Property<NoteModel, string>((x) => x.RedacteurResume);
        public string RedacteurResume
        {
            get { return GetValue(RedacteurResumeProperty); }
            set { SetValue(RedacteurResumeProperty, value); }
        }
        /// <summary>
        /// IdProjet and IdTarif are typed long whereas IdNote is int, so putting either of them
        /// into an int needs an explicit cast.
        /// </summary>
        private static readonly IPropertyDefinition<long> IdProjetProperty = Property<NoteModel, long>((x) => x.IdProjet);
        public long IdProjet
        {
            get { return GetValue(IdProjetProperty); }
            set { SetValue(IdProjetProperty, value); }
        }
        private static readonly IPropertyDefinition<long> IdTarifProperty = Property<NoteModel, long>((x) => x.IdTarif);
        public long IdTarif
        {
            get { return GetValue(IdTarifProperty); }
            set { SetValue(IdTarifProperty, value); }
        }
        private static readonly IPropertyDefinition<string> IdentifiantsProperty = Property<NoteModel, string>((x) => x.Identifiants);
        public string Identifiants
        {
            get { return GetValue(IdentifiantsProperty); }
            set { SetValue(IdentifiantsProperty, value); }
        }
        /// <summary>
        /// PeutAjouterNote is a per-note flag stored like the other values; nothing in this class
        /// sets or reads it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAjouterNoteProperty= Property<NoteModel, bool>((x) => x.PeutAjouterNote);
        public bool PeutAjouterNote
        {
            get { return GetValue(PeutAjouterNoteProperty); }
            set { SetValue(PeutAjouterNoteProperty, value); }
        }

        private static readonly IPropertyDefinition<string> ResumeProperty = Property<NoteModel, string>((x) => x.Resume);
        public string Resume
        {
            get { return GetValue(ResumeProperty); }
            set { SetValue(ResumeProperty, value); }
        }
        #endregion
    }
    public class GestionNotesModel : ModelAbstractBase
    {
        #region Constructeurs

        /// <summary>
        /// The constructor leaves ListeNotes unassigned, so it is null until a caller supplies a
        /// collection.
        /// </summary>
        public GestionNotesModel()
        {
        }

        #endregion

        #region Proprietes
        /// <summary>
        /// This auto-property sits outside the framework storage, so assigning a new collection
        /// runs no SetValue. Items added to or removed from the collection are reported through the
        /// ObservableCollection's own INotifyCollectionChanged events.
        /// </summary>
        public ObservableCollection<NoteModel> ListeNotes { get; set; }
        #endregion

    }
}
