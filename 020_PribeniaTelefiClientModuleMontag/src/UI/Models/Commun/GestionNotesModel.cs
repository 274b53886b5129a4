/*
 * Holds notes data. GestionNotesModel carries IdProjet and an observable collection of NoteModel.
 * Each NoteModel holds one note: its id, text, date, writer login, name and summary, IdProjet,
 * IdTarif, Identifiants, a Resume and the PeutAjouterNote flag. NoteModel values go through static
 * property definitions of the base model, whereas GestionNotesModel uses plain auto-properties.
 */
using System;
using System.Collections.ObjectModel;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun
{
	public class GestionNotesModel : ModelAbstractBase
	{
		/// <summary>
		/// A plain auto-property: replacing the collection does not go through SetValue, while
		/// adding or removing notes is reported by ObservableCollection itself.
		/// </summary>
		public ObservableCollection<NoteModel> ListeNotes { get; set; }

		/// <summary>
		/// Also a plain auto-property, unlike NoteModel.IdProjet, which is stored through
		/// IdProjetProperty.
		/// </summary>
		public long IdProjet { get; set; }
	}

	public class NoteModel : ModelAbstractBase
	{
		/// <summary>
		/// One private static definition per property, each created from a property expression;
		/// IdNote is an int, while IdProjet and IdTarif are long.
		/// </summary>
		private static readonly IPropertyDefinition<int> IdNoteProperty = Property((NoteModel x) => x.IdNote);

		private static readonly IPropertyDefinition<string> NoteTextProperty = Property((NoteModel x) => x.NoteText);

		private static readonly IPropertyDefinition<DateTime> DateNoteProperty = Property((NoteModel x) => x.DateNote);

		private static readonly IPropertyDefinition<string> RedacteurLoginProperty = Property((NoteModel x) => x.RedacteurLogin);

		private static readonly IPropertyDefinition<string> RedacteurNomProperty = Property((NoteModel x) => x.RedacteurNom);

		private static readonly IPropertyDefinition<string> RedacteurResumeProperty = Property((NoteModel x) => x.RedacteurResume);

		private static readonly IPropertyDefinition<long> IdProjetProperty = Property((NoteModel x) => x.IdProjet);

		private static readonly IPropertyDefinition<long> IdTarifProperty = Property((NoteModel x) => x.IdTarif);

		private static readonly IPropertyDefinition<string> IdentifiantsProperty = Property((NoteModel x) => x.Identifiants);

		/// <summary>
		/// Declared per note, so whether a note may be added is read from a NoteModel instance
		/// rather than from GestionNotesModel.
		/// </summary>
		private static readonly IPropertyDefinition<bool> PeutAjouterNoteProperty = Property((NoteModel x) => x.PeutAjouterNote);

		private static readonly IPropertyDefinition<string> ResumeProperty = Property((NoteModel x) => x.Resume);

		public int IdNote
		{
			get
			{
				return GetValue(IdNoteProperty);
			}
			set
			{
				SetValue(IdNoteProperty, value);
			}
		}

		public string NoteText
		{
			get
			{
				return GetValue(NoteTextProperty);
			}
			set
			{
				SetValue(NoteTextProperty, value);
			}
		}

		public DateTime DateNote
		{
			get
			{
				return GetValue(DateNoteProperty);
			}
			set
			{
				SetValue(DateNoteProperty, value);
			}
		}

		public string RedacteurLogin
		{
			get
			{
				return GetValue(RedacteurLoginProperty);
			}
			set
			{
				SetValue(RedacteurLoginProperty, value);
			}
		}

		public string RedacteurNom
		{
			get
			{
				return GetValue(RedacteurNomProperty);
			}
			set
			{
				SetValue(RedacteurNomProperty, value);
			}
		}

		public string RedacteurResume
		{
			get
			{
				return GetValue(RedacteurResumeProperty);
			}
			set
			{
				SetValue(RedacteurResumeProperty, value);
			}
		}

		public long IdProjet
		{
			get
			{
				return GetValue(IdProjetProperty);
			}
			set
			{
				SetValue(IdProjetProperty, value);
			}
		}

		public long IdTarif
		{
			get
			{
				return GetValue(IdTarifProperty);
			}
			set
			{
				SetValue(IdTarifProperty, value);
			}
		}

		public string Identifiants
		{
			get
			{
				return GetValue(IdentifiantsProperty);
			}
			set
			{
				SetValue(IdentifiantsProperty, value);
			}
		}

		public bool PeutAjouterNote
		{
			get
			{
				return GetValue(PeutAjouterNoteProperty);
			}
			set
			{
				SetValue(PeutAjouterNoteProperty, value);
			}
		}

		public string Resume
		{
			get
			{
				return GetValue(ResumeProperty);
			}
			set
			{
				SetValue(ResumeProperty, value);
			}
		}
	}
}
