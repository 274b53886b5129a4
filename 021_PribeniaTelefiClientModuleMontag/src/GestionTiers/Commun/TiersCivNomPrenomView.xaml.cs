namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Commun
{
    using System.Windows;

    /// <summary>
    /// Logique d'interaction pour TiersCivNomPrenomView.xaml
    /// </summary>
    public partial class TiersCivNomPrenomView
    {
        /// <summary>
        /// The civilite code property
        /// </summary>
        public static readonly DependencyProperty CiviliteCodeProperty = DependencyProperty.Register("CiviliteCode", typeof(object), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The civilite field name property
        /// </summary>
        public static readonly DependencyProperty CiviliteFieldNameProperty = DependencyProperty.Register("CiviliteFieldName", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The civilites property
        /// </summary>
        public static readonly DependencyProperty CivilitesProperty = DependencyProperty.Register("Civilites", typeof(object), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The est madame property
        /// </summary>
        public static readonly DependencyProperty EstMadameProperty = DependencyProperty.Register("EstMadame", typeof(bool), typeof(TiersCivNomPrenomView), new PropertyMetadata(false));

        /// <summary>
        /// The model property
        /// </summary>
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register("Model", typeof(Infrastructure.UI.MVVM.ModelAbstractBase), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The nom field name property
        /// </summary>
        public static readonly DependencyProperty NomFieldNameProperty = DependencyProperty.Register("NomFieldName", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The nom jeune fille field name property
        /// </summary>
        public static readonly DependencyProperty NomJeuneFilleFieldNameProperty = DependencyProperty.Register("NomJeuneFilleFieldName", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The nom jeune fille property
        /// </summary>
        public static readonly DependencyProperty NomJeuneFilleProperty = DependencyProperty.Register("NomJeuneFille", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The nom property
        /// </summary>
        public static readonly DependencyProperty NomProperty = DependencyProperty.Register("Nom", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The prenom field name property
        /// </summary>
        public static readonly DependencyProperty PrenomFieldNameProperty = DependencyProperty.Register("PrenomFieldName", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The prenom property
        /// </summary>
        public static readonly DependencyProperty PrenomProperty = DependencyProperty.Register("Prenom", typeof(string), typeof(TiersCivNomPrenomView), new PropertyMetadata(null));

        /// <summary>
        /// The validation effectuee property
        /// </summary>
        public static readonly DependencyProperty ValidationEffectueeProperty = DependencyProperty.Register("ValidationEffectuee", typeof(object), typeof(TiersCivNomPrenomView), new PropertyMetadata(false));

        /// <summary>
        /// Code-behind for the title, surname, given name and maiden name section. The values and
        /// the matching field names are bound by the host.
        /// </summary>
        public TiersCivNomPrenomView()
        {
            // This must run before any property is read, because it builds the controls declared
            // in the XAML.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the civilite code.
        /// </summary>
        /// <value>
        /// The civilite code.
        /// </value>
        public object CiviliteCode
        {
            // CiviliteCode holds the selected entry out of Civilites.
            get => this.GetValue(CiviliteCodeProperty);

            set => this.SetValue(CiviliteCodeProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the civilite field.
        /// </summary>
        /// <value>
        /// The name of the civilite field.
        /// </value>
        public string CiviliteFieldName
        {
            get => (string)this.GetValue(CiviliteFieldNameProperty);

            set => this.SetValue(CiviliteFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the civilites.
        /// </summary>
        /// <value>
        /// The civilites.
        /// </value>
        public object Civilites
        {
            get => this.GetValue(CivilitesProperty);

            set => this.SetValue(CivilitesProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether est madame.
        /// </summary>
        /// <value>
        /// <c>true</c> if est madame; otherwise, <c>false</c>.
        /// </value>
        public bool EstMadame
        {
            get => (bool)this.GetValue(EstMadameProperty);

            set => this.SetValue(EstMadameProperty, value);
        }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public Infrastructure.UI.MVVM.ModelAbstractBase Model
        {
            get => (Infrastructure.UI.MVVM.ModelAbstractBase)this.GetValue(ModelProperty);

            set => this.SetValue(ModelProperty, value);
        }

        /// <summary>
        /// Gets or sets the nom.
        /// </summary>
        /// <value>
        /// The nom.
        /// </value>
        public string Nom
        {
            get => (string)this.GetValue(NomProperty);

            set => this.SetValue(NomProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the nom field.
        /// </summary>
        /// <value>
        /// The name of the nom field.
        /// </value>
        public string NomFieldName
        {
            // As in the address view, the *FieldName properties hold the name of a model field,
            // not its value.
            get => (string)this.GetValue(NomFieldNameProperty);

            set => this.SetValue(NomFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the nom jeune fille.
        /// </summary>
        /// <value>
        /// The nom jeune fille.
        /// </value>
        public string NomJeuneFille
        {
            get => (string)this.GetValue(NomJeuneFilleProperty);

            set => this.SetValue(NomJeuneFilleProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the nom jeune fille field.
        /// </summary>
        /// <value>
        /// The name of the nom jeune fille field.
        /// </value>
        public string NomJeuneFilleFieldName
        {
            get => (string)this.GetValue(NomJeuneFilleFieldNameProperty);

            set => this.SetValue(NomJeuneFilleFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the prenom.
        /// </summary>
        /// <value>
        /// The prenom.
        /// </value>
        public string Prenom
        {
            get => (string)this.GetValue(PrenomProperty);

            set => this.SetValue(PrenomProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the prenom field.
        /// </summary>
        /// <value>
        /// The name of the prenom field.
        /// </value>
        public string PrenomFieldName
        {
            get => (string)this.GetValue(PrenomFieldNameProperty);

            set => this.SetValue(PrenomFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [validation effectuee].
        /// </summary>
        /// <value>
        /// <c>true</c> if [validation effectuee]; otherwise, <c>false</c>.
        /// </value>
        public bool ValidationEffectuee
        {
            // The value is cast to bool on read.
            get => (bool)this.GetValue(ValidationEffectueeProperty);

            set => this.SetValue(ValidationEffectueeProperty, value);
        }
    }
}
