/*
 * Collects the state of the application shell in one bindable model: title, version, language,
 * date, logged-in user, mode flags, agency and apporteur details, menu items, grid placement
 * values, and separate message lists for errors, warnings and information items. Each value is
 * declared once as a static property definition, optionally with a factory for its default. Each
 * public property just reads or writes that definition through the base class's GetValue and
 * SetValue, with no logic of its own.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using System.Runtime.CompilerServices;

namespace Pribenia.Telefi.Client.Models
{
    public class ShellModel : ModelAbstractBase
    {
        /// <summary>
        /// The definitions down to LangueCodeProperty are public and the rest private, so only
        /// those ten can be referenced from outside the class; this one and ApplicationVersion have
        /// no default factory.
        /// </summary>
        public static readonly IPropertyDefinition<string> ApplicationTitleProperty =
          ModelBase.Property<ShellModel, string>(x => x.ApplicationTitle);
        public static readonly IPropertyDefinition<string> ApplicationVersionProperty =
          ModelBase.Property<ShellModel, string>(x => x.ApplicationVersion);
        /// <summary>
        /// The lambda after the property selector supplies the default value, so the three Est
        /// flags start as false until a caller sets them.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstDossierEnEtudeProperty =
          ModelBase.Property<ShellModel, bool>(x => x.EstDossierEnEtude, () => false);
        public static readonly IPropertyDefinition<bool> EstEnModeAnonymeProperty =
          ModelBase.Property<ShellModel, bool>(x => x.EstEnModeAnonyme, () => false);
        public static readonly IPropertyDefinition<bool> EstEnModeDeconnecteProperty =
          ModelBase.Property<ShellModel, bool>(x => x.EstEnModeDeconnecte, () => false);
        /// <summary>
        /// Row and column both default to index 0 with span 3; taken as a start and a count, that
        /// covers positions 0, 1 and 2.
        /// </summary>
        public static readonly IPropertyDefinition<int> GridColumnIndexProperty =
          ModelBase.Property<ShellModel, int>(x => x.GridColumnIndex, () => 0);
        public static readonly IPropertyDefinition<int> GridColumnSpanIndexProperty =
          ModelBase.Property<ShellModel, int>(x => x.GridColumnSpanIndex, () => 3);
        public static readonly IPropertyDefinition<int> GridRowIndexProperty =
          ModelBase.Property<ShellModel, int>(x => x.GridRowIndex, () => 0);
        public static readonly IPropertyDefinition<int> GridRowSpanIndexProperty =
          ModelBase.Property<ShellModel, int>(x => x.GridRowSpanIndex, () => 3);

        /// <summary>
        /// LangueCode has no default, so a language code must be assigned before it holds one.
        /// </summary>
        public static readonly IPropertyDefinition<string> LangueCodeProperty =
          ModelBase.Property<ShellModel, string>(x => x.LangueCode);

        /// <summary>
        /// The factory returns a new BindableCollection, so the warning list starts empty rather
        /// than unset and messages can be added without first assigning the property.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<string>> AvertissementsProperty =
          ModelBase.Property<ShellModel, BindableCollection<string>>(
            x => x.Avertissements, () => new BindableCollection<string>());

        /// <summary>
        /// Nothing here reads the clock: DateDuJour has no factory, so callers must set the date
        /// themselves.
        /// </summary>
        private static readonly IPropertyDefinition<System.DateTime> DateDuJourProperty =
          ModelBase.Property<ShellModel, System.DateTime>(x => x.DateDuJour);

        /// <summary>
        /// Errors get a list of their own, separate from warnings and information, with the same
        /// empty default.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<string>> ErreursProperty =
          ModelBase.Property<ShellModel, BindableCollection<string>>(
            x => x.Erreurs, () => new BindableCollection<string>());

        /// <summary>
        /// HasAvertissement, HasErreur and HasInformation are stored flags defaulting to false, not
        /// computed from Avertissements, Erreurs or Informations; code that adds or clears messages
        /// must update the matching flag or the two will disagree.
        /// </summary>
        private static readonly IPropertyDefinition<bool> HasAvertissementProperty =
          ModelBase.Property<ShellModel, bool>(x => x.HasAvertissement, () => false);

        private static readonly IPropertyDefinition<bool> HasErreurProperty =
          ModelBase.Property<ShellModel, bool>(x => x.HasErreur, () => false);

        private static readonly IPropertyDefinition<bool> HasInformationProperty =
          ModelBase.Property<ShellModel, bool>(x => x.HasInformation, () => false);

        /// <summary>
        /// Agency and apporteur details default to new empty model objects, so bindings to their
        /// fields have an object to read before any data is loaded.
        /// </summary>
        private static readonly IPropertyDefinition<InformationAgence> InformationAgenceProperty =
          ModelBase.Property<ShellModel, InformationAgence>(
            x => x.InformationAgence, () => new InformationAgence());

        private static readonly IPropertyDefinition<InformationApporteur> InformationApporteurProperty =
          ModelBase.Property<ShellModel, InformationApporteur>(
            x => x.InformationApporteur, () => new InformationApporteur());

        private static readonly IPropertyDefinition<BindableCollection<string>> InformationsProperty =
          ModelBase.Property<ShellModel, BindableCollection<string>>(
            x => x.Informations, () => new BindableCollection<string>());

        /// <summary>
        /// ListInformations1 and ListInformations2 each get their own empty collection of
        /// InformationItem, so filling one never changes the other.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<InformationItem>> ListInformations1Property =
          ModelBase.Property<ShellModel, BindableCollection<InformationItem>>(
            x => x.ListInformations1, () => new BindableCollection<InformationItem>());

        private static readonly IPropertyDefinition<BindableCollection<InformationItem>> ListInformations2Property =
          ModelBase.Property<ShellModel, BindableCollection<InformationItem>>(
            x => x.ListInformations2, () => new BindableCollection<InformationItem>());

        /// <summary>
        /// LoginConnecte has no default; it stays unset until a login name is assigned.
        /// </summary>
        private static readonly IPropertyDefinition<string> LoginConnecteProperty =
          ModelBase.Property<ShellModel, string>(x => x.LoginConnecte);

        /// <summary>
        /// MenuItems is the only collection here without a default factory, so code must assign a
        /// collection before adding menu items to it.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<ITelefiMenuItem>> MenuItemsProperty =
          ModelBase.Property<ShellModel, BindableCollection<ITelefiMenuItem>>(x => x.MenuItems);

        /// <summary>
        /// ModeTestActive and PeutAfficherLogin are the only flags without an explicit false
        /// default, so their starting value comes from the framework rather than from this class.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ModeTestActiveProperty =
          ModelBase.Property<ShellModel, bool>(x => x.ModeTestActive);

        private static readonly IPropertyDefinition<bool> PeutAfficherLoginProperty =
          ModelBase.Property<ShellModel, bool>(x => x.PeutAfficherLogin);

        public string ApplicationTitle
        {
            get { return GetValue<string>(ApplicationTitleProperty); }
            set { SetValue(ApplicationTitleProperty, value); }
        }

        public string ApplicationVersion
        {
            get { return GetValue<string>(ApplicationVersionProperty); }
            set { SetValue(ApplicationVersionProperty, value); }
        }

        /// <summary>
        /// Assigning replaces the stored collection object; anything still holding the old instance
        /// keeps seeing the old items.
        /// </summary>
        public BindableCollection<string> Avertissements
        {
            get { return GetValue<BindableCollection<string>>(AvertissementsProperty); }
            set { SetValue(AvertissementsProperty, value); }
        }

        public System.DateTime DateDuJour
        {
            get { return GetValue<System.DateTime>(DateDuJourProperty); }
            set { SetValue(DateDuJourProperty, value); }
        }

        public BindableCollection<string> Erreurs
        {
            get { return GetValue<BindableCollection<string>>(ErreursProperty); }
            set { SetValue(ErreursProperty, value); }
        }

        public bool EstDossierEnEtude
        {
            get { return GetValue<bool>(EstDossierEnEtudeProperty); }
            set { SetValue(EstDossierEnEtudeProperty, value); }
        }

        public bool EstEnModeAnonyme
        {
            get { return GetValue<bool>(EstEnModeAnonymeProperty); }
            set { SetValue(EstEnModeAnonymeProperty, value); }
        }

        public bool EstEnModeDeconnecte
        {
            get { return GetValue<bool>(EstEnModeDeconnecteProperty); }
            set { SetValue(EstEnModeDeconnecteProperty, value); }
        }

        /// <summary>
        /// Changing only the start leaves the span as it was: with GridColumnIndex set to 1 and the
        /// default span 3, the covered columns become 1, 2 and 3.
        /// </summary>
        public int GridColumnIndex
        {
            get { return GetValue<int>(GridColumnIndexProperty); }
            set { SetValue(GridColumnIndexProperty, value); }
        }

        public int GridColumnSpanIndex
        {
            get { return GetValue<int>(GridColumnSpanIndexProperty); }
            set { SetValue(GridColumnSpanIndexProperty, value); }
        }

        public int GridRowIndex
        {
            get { return GetValue<int>(GridRowIndexProperty); }
            set { SetValue(GridRowIndexProperty, value); }
        }

        public int GridRowSpanIndex
        {
            get { return GetValue<int>(GridRowSpanIndexProperty); }
            set { SetValue(GridRowSpanIndexProperty, value); }
        }

        public bool HasAvertissement
        {
            get { return GetValue<bool>(HasAvertissementProperty); }
            set { SetValue(HasAvertissementProperty, value); }
        }

        public bool HasErreur
        {
            get { return GetValue<bool>(HasErreurProperty); }
            set { SetValue(HasErreurProperty, value); }
        }

        public bool HasInformation
        {
            get { return GetValue<bool>(HasInformationProperty); }
            set { SetValue(HasInformationProperty, value); }
        }

        /// <summary>
        /// Replacing InformationAgence swaps the whole object, while setting fields on the object
        /// this getter returns changes the one already held.
        /// </summary>
        public InformationAgence InformationAgence
        {
            get { return GetValue<InformationAgence>(InformationAgenceProperty); }
            set { SetValue(InformationAgenceProperty, value); }
        }

        public InformationApporteur InformationApporteur
        {
            get { return GetValue<InformationApporteur>(InformationApporteurProperty); }
            set { SetValue(InformationApporteurProperty, value); }
        }

        /// <summary>
        /// Holds plain strings, while ListInformations1 and ListInformations2 hold InformationItem
        /// objects with message, visibility and pictos.
        /// </summary>
        public BindableCollection<string> Informations
        {
            get { return GetValue<BindableCollection<string>>(InformationsProperty); }
            set { SetValue(InformationsProperty, value); }
        }

        public string LangueCode
        {
            get { return GetValue<string>(LangueCodeProperty); }
            set { SetValue(LangueCodeProperty, value); }
        }

        public BindableCollection<InformationItem> ListInformations1
        {
            get { return GetValue<BindableCollection<InformationItem>>(ListInformations1Property); }
            set { SetValue(ListInformations1Property, value); }
        }

        public BindableCollection<InformationItem> ListInformations2
        {
            get { return GetValue<BindableCollection<InformationItem>>(ListInformations2Property); }
            set { SetValue(ListInformations2Property, value); }
        }

        public string LoginConnecte
        {
            get { return GetValue<string>(LoginConnecteProperty); }
            set { SetValue(LoginConnecteProperty, value); }
        }

        public BindableCollection<ITelefiMenuItem> MenuItems
        {
            get { return GetValue<BindableCollection<ITelefiMenuItem>>(MenuItemsProperty); }
            set { SetValue(MenuItemsProperty, value); }
        }

        public bool ModeTestActive
        {
            get { return GetValue<bool>(ModeTestActiveProperty); }
            set { SetValue(ModeTestActiveProperty, value); }
        }

        public bool PeutAfficherLogin
        {
            get { return GetValue<bool>(PeutAfficherLoginProperty); }
            set { SetValue(PeutAfficherLoginProperty, value); }
        }
    }
}
