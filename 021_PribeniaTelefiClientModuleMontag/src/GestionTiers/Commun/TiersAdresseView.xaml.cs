namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Commun
{
    using System.Windows;
    using Pribenia.Telefi.Client.Infrastructure.Collections;

    /// <summary>
    /// Logique d'interaction pour TiersAdresseView.xaml
    /// </summary>
    public partial class TiersAdresseView
    {
        /// <summary>
        /// The adresse1 field name property
        /// </summary>
        public static readonly DependencyProperty Adresse1FieldNameProperty = DependencyProperty.Register("Adresse1FieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The adresse1 numero rue complement adresse fields names property
        /// </summary>
        public static readonly DependencyProperty Adresse1NumeroRueComplementAdresseFieldsNamesProperty = DependencyProperty.Register("Adresse1NumeroRueComplementAdresseFieldsNames", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The adresse1 property
        /// </summary>
        public static readonly DependencyProperty Adresse1Property = DependencyProperty.Register("Adresse1", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The code postal field name property
        /// </summary>
        public static readonly DependencyProperty CodePostalFieldNameProperty = DependencyProperty.Register("CodePostalFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The code postal saisi field name property
        /// </summary>
        public static readonly DependencyProperty CodePostalSaisiFieldNameProperty = DependencyProperty.Register("CodePostalSaisiFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The code postal saisi property
        /// </summary>
        public static readonly DependencyProperty CodePostalSaisiProperty = DependencyProperty.Register("CodePostalSaisi", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The complement adresse field name property
        /// </summary>
        public static readonly DependencyProperty ComplementAdresseFieldNameProperty = DependencyProperty.Register("ComplementAdresseFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The complement adresse property
        /// </summary>
        public static readonly DependencyProperty ComplementAdresseProperty = DependencyProperty.Register("ComplementAdresse", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The est pays etranger property
        /// </summary>
        public static readonly DependencyProperty EstPaysEtrangerProperty = DependencyProperty.Register("EstPaysEtranger", typeof(bool), typeof(TiersAdresseView), new PropertyMetadata(false));

        /// <summary>
        /// The gestion recherche ville a resultat property
        /// </summary>
        public static readonly DependencyProperty GestionRechercheVilleAResultatProperty = DependencyProperty.Register("GestionRechercheVilleAResultat", typeof(bool), typeof(TiersAdresseView), new PropertyMetadata(false));

        /// <summary>
        /// The gestion recherche ville est recherche accessible property
        /// </summary>
        public static readonly DependencyProperty GestionRechercheVilleEstRechercheAccessibleProperty = DependencyProperty.Register("GestionRechercheVilleEstRechercheAccessible", typeof(bool), typeof(TiersAdresseView), new PropertyMetadata(false));

        /// <summary>
        /// The gestion recherche ville liste resultat property
        /// </summary>
        public static readonly DependencyProperty GestionRechercheVilleListeResultatProperty = DependencyProperty.Register("GestionRechercheVilleListeResultat", typeof(Caliburn.PresentationFramework.BindableCollection<Pair<string, string>>), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The gestion recherche ville resultat selectionne property
        /// </summary>
        public static readonly DependencyProperty GestionRechercheVilleResultatSelectionneProperty = DependencyProperty.Register("GestionRechercheVilleResultatSelectionne", typeof(Pair<string, string>), typeof(TiersAdresseView), new PropertyMetadata(GestionRechercheVilleResultatSelectionneCallback));

        /// <summary>
        /// The gestion recherche ville texte recherche property
        /// </summary>
        public static readonly DependencyProperty GestionRechercheVilleTexteRechercheProperty = DependencyProperty.Register("GestionRechercheVilleTexteRecherche", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The model property
        /// </summary>
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register("Model", typeof(Infrastructure.UI.MVVM.ModelAbstractBase), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The numero rue field name property
        /// </summary>
        public static readonly DependencyProperty NumeroRueFieldNameProperty = DependencyProperty.Register("NumeroRueFieldName", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The numero rue property
        /// </summary>
        public static readonly DependencyProperty NumeroRueProperty = DependencyProperty.Register("NumeroRue", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays code field name property
        /// </summary>
        public static readonly DependencyProperty PaysCodeFieldNameProperty = DependencyProperty.Register("PaysCodeFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays residence fiscale code field name property
        /// </summary>
        public static readonly DependencyProperty PaysResidenceFiscaleCodeFieldNameProperty = DependencyProperty.Register("PaysResidenceFiscaleCodeFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays code property
        /// </summary>
        public static readonly DependencyProperty PaysCodeProperty = DependencyProperty.Register("PaysCode", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays residence fiscale code property
        /// </summary>
        public static readonly DependencyProperty PaysResidenceFiscaleCodeProperty = DependencyProperty.Register("PaysResidenceFiscaleCode", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays property
        /// </summary>
        public static readonly DependencyProperty PaysProperty = DependencyProperty.Register("Pays", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The pays residence fiscale property
        /// </summary>
        public static readonly DependencyProperty PaysResidenceFiscaleProperty = DependencyProperty.Register("PaysResidenceFiscale", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The est particulier property
        /// </summary>
        public static readonly DependencyProperty EstParticulierProperty = DependencyProperty.Register("EstParticulier", typeof(bool), typeof(TiersAdresseView), new PropertyMetadata(false));

        /// <summary>
        /// The validation effectuee property
        /// </summary>
        public static readonly DependencyProperty ValidationEffectueeProperty = DependencyProperty.Register("ValidationEffectuee", typeof(bool), typeof(TiersAdresseView), new PropertyMetadata(false));

        /// <summary>
        /// The ville auto complete lost focus event
        /// </summary>
        public static readonly RoutedEvent VilleAutoCompleteLostFocusEvent = EventManager.RegisterRoutedEvent("VilleAutoCompleteLostFocus", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TiersAdresseView));

        /// <summary>
        /// The ville auto complete tick event
        /// </summary>
        public static readonly RoutedEvent VilleAutoCompleteTickEvent = EventManager.RegisterRoutedEvent("VilleAutoCompleteTick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TiersAdresseView));

        /// <summary>
        /// The ville code field name property
        /// </summary>
        public static readonly DependencyProperty VilleCodeFieldNameProperty = DependencyProperty.Register("VilleCodeFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The ville code property
        /// </summary>
        public static readonly DependencyProperty VilleCodeProperty = DependencyProperty.Register("VilleCode", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The ville saisie field name property
        /// </summary>
        public static readonly DependencyProperty VilleSaisieFieldNameProperty = DependencyProperty.Register("VilleSaisieFieldName", typeof(string), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// The ville saisie property
        /// </summary>
        public static readonly DependencyProperty VilleSaisieProperty = DependencyProperty.Register("VilleSaisie", typeof(object), typeof(TiersAdresseView), new PropertyMetadata(null));

        /// <summary>
        /// Code-behind for the address section. Every value is exposed as a dependency property so
        /// a host view can bind it to its own model fields.
        /// </summary>
        public TiersAdresseView()
        {
            // This must run before any property is read, because it builds the controls declared
            // in the XAML.
            this.InitializeComponent();
        }

        /// <summary>
        /// Occurs when [ville auto complete lost focus].
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        public event RoutedEventHandler VilleAutoCompleteLostFocus
        {
            // The event is stored in WPF's routed-event table instead of a delegate field.
            // Handlers attached on an ancestor therefore also receive it as it bubbles up.
            add => this.AddHandler(VilleAutoCompleteLostFocusEvent, value);
            remove => this.RemoveHandler(VilleAutoCompleteLostFocusEvent, value);
        }

        /// <summary>
        /// Gets or sets the adresse1.
        /// </summary>
        /// <value>
        /// The adresse1.
        /// </value>
        public object Adresse1
        {
            // The value properties are typed as object, so a host can bind fields of any type
            // without conversion.
            get => this.GetValue(Adresse1Property);

            set => this.SetValue(Adresse1Property, value);
        }

        /// <summary>
        /// Gets or sets the name of the adresse1 field.
        /// </summary>
        /// <value>
        /// The name of the adresse1 field.
        /// </value>
        public string Adresse1FieldName
        {
            // The *FieldName properties hold the name of a model field, not the field's value.
            get => (string)this.GetValue(Adresse1FieldNameProperty);

            set => this.SetValue(Adresse1FieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the adresse1 numero rue complement adresse fields names.
        /// </summary>
        /// <value>
        /// The adresse1 numero rue complement adresse fields names.
        /// </value>
        public string Adresse1NumeroRueComplementAdresseFieldsNames
        {
            // This is one string covering three fields, unlike the single-name properties around
            // it.
            get => (string)this.GetValue(Adresse1NumeroRueComplementAdresseFieldsNamesProperty);

            set => this.SetValue(Adresse1NumeroRueComplementAdresseFieldsNamesProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the code postal field.
        /// </summary>
        /// <value>
        /// The name of the code postal field.
        /// </value>
        public string CodePostalFieldName
        {
            get => (string)this.GetValue(CodePostalFieldNameProperty);

            set => this.SetValue(CodePostalFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether est particulier.
        /// </summary>
        /// <value>
        /// <c>true</c> if est particulier; otherwise, <c>false</c>.
        /// </value>
        public bool EstParticulier
        {
            get => (bool)this.GetValue(EstParticulierProperty);

            set => this.SetValue(EstParticulierProperty, value);
        }

        /// <summary>
        /// Gets or sets the code postal saisi.
        /// </summary>
        /// <value>
        /// The code postal saisi.
        /// </value>
        public object CodePostalSaisi
        {
            get => this.GetValue(CodePostalSaisiProperty);

            set => this.SetValue(CodePostalSaisiProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the code postal saisi field.
        /// </summary>
        /// <value>
        /// The name of the code postal saisi field.
        /// </value>
        public string CodePostalSaisiFieldName
        {
            get => (string)this.GetValue(CodePostalSaisiFieldNameProperty);

            set => this.SetValue(CodePostalSaisiFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the complement adresse.
        /// </summary>
        /// <value>
        /// The complement adresse.
        /// </value>
        public object ComplementAdresse
        {
            get => this.GetValue(ComplementAdresseProperty);

            set => this.SetValue(ComplementAdresseProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the complement adresse field.
        /// </summary>
        /// <value>
        /// The name of the complement adresse field.
        /// </value>
        public string ComplementAdresseFieldName
        {
            get => (string)this.GetValue(ComplementAdresseFieldNameProperty);

            set => this.SetValue(ComplementAdresseFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether est pays etranger.
        /// </summary>
        /// <value>
        /// <c>true</c> if est pays etranger; otherwise, <c>false</c>.
        /// </value>
        public bool EstPaysEtranger
        {
            get => (bool)this.GetValue(EstPaysEtrangerProperty);

            set => this.SetValue(EstPaysEtrangerProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [gestion recherche ville a resultat].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [gestion recherche ville a resultat]; otherwise, <c>false</c>.
        /// </value>
        public bool GestionRechercheVilleAResultat
        {
            // This is cast to bool on read, so the stored value must never be null.
            get => (bool)this.GetValue(GestionRechercheVilleAResultatProperty);

            set => this.SetValue(GestionRechercheVilleAResultatProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [gestion recherche ville est recherche accessible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [gestion recherche ville est recherche accessible]; otherwise, <c>false</c>.
        /// </value>
        public bool GestionRechercheVilleEstRechercheAccessible
        {
            get => (bool)this.GetValue(GestionRechercheVilleEstRechercheAccessibleProperty);

            set => this.SetValue(GestionRechercheVilleEstRechercheAccessibleProperty, value);
        }

        /// <summary>
        /// Gets or sets the gestion recherche ville liste resultat.
        /// </summary>
        /// <value>
        /// The gestion recherche ville liste resultat.
        /// </value>
        public Caliburn.PresentationFramework.BindableCollection<Pair<string, string>> GestionRechercheVilleListeResultat
        {
            // Each result is a string pair. The selected one travels back through
            // GestionRechercheVilleResultatSelectionne.
            get => (Caliburn.PresentationFramework.BindableCollection<Pair<string, string>>)this.GetValue(GestionRechercheVilleListeResultatProperty);

            set => this.SetValue(GestionRechercheVilleListeResultatProperty, value);
        }

        /// <summary>
        /// Gets or sets the gestion recherche ville resultat selectionne.
        /// </summary>
        /// <value>
        /// The gestion recherche ville resultat selectionne.
        /// </value>
        public Pair<string, string> GestionRechercheVilleResultatSelectionne
        {
            // Changing this value triggers GestionRechercheVilleResultatSelectionneCallback, which
            // pushes it to the bound source straight away.
            get => (Pair<string, string>)this.GetValue(GestionRechercheVilleResultatSelectionneProperty);

            set => this.SetValue(GestionRechercheVilleResultatSelectionneProperty, value);
        }

        /// <summary>
        /// Gets or sets the gestion recherche ville texte recherche.
        /// </summary>
        /// <value>
        /// The gestion recherche ville texte recherche.
        /// </value>
        public object GestionRechercheVilleTexteRecherche
        {
            get => this.GetValue(GestionRechercheVilleTexteRechercheProperty);

            set => this.SetValue(GestionRechercheVilleTexteRechercheProperty, value);
        }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public Infrastructure.UI.MVVM.ModelAbstractBase Model
        {
            // This is typed to ModelAbstractBase, so any model derived from it can be passed.
            get => (Infrastructure.UI.MVVM.ModelAbstractBase)this.GetValue(ModelProperty);

            set => this.SetValue(ModelProperty, value);
        }

        /// <summary>
        /// Gets or sets the numero rue.
        /// </summary>
        /// <value>
        /// The numero rue.
        /// </value>
        public object NumeroRue
        {
            get => this.GetValue(NumeroRueProperty);

            set => this.SetValue(NumeroRueProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the numero rue field.
        /// </summary>
        /// <value>
        /// The name of the numero rue field.
        /// </value>
        public string NumeroRueFieldName
        {
            get => (string)this.GetValue(NumeroRueFieldNameProperty);

            set => this.SetValue(NumeroRueFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the pays.
        /// </summary>
        /// <value>
        /// The pays.
        /// </value>
        public object Pays
        {
            get => this.GetValue(PaysProperty);

            set => this.SetValue(PaysProperty, value);
        }

        /// <summary>
        /// Gets or sets the pays code.
        /// </summary>
        /// <value>
        /// The pays code.
        /// </value>
        public object PaysCode
        {
            get => this.GetValue(PaysCodeProperty);

            set => this.SetValue(PaysCodeProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the pays code field.
        /// </summary>
        /// <value>
        /// The name of the pays code field.
        /// </value>
        public string PaysCodeFieldName
        {
            get => (string)this.GetValue(PaysCodeFieldNameProperty);

            set => this.SetValue(PaysCodeFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the pays residence fiscale.
        /// </summary>
        /// <value>
        /// The pays residence fiscale.
        /// </value>
        public object PaysResidenceFiscale
        {
            get => this.GetValue(PaysResidenceFiscaleProperty);

            set => this.SetValue(PaysResidenceFiscaleProperty, value);
        }

        /// <summary>
        /// Gets or sets the pays residence fiscale code.
        /// </summary>
        /// <value>
        /// The pays residence fiscale code.
        /// </value>
        public object PaysResidenceFiscaleCode
        {
            get => this.GetValue(PaysResidenceFiscaleCodeProperty);

            set => this.SetValue(PaysResidenceFiscaleCodeProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the pays residence fiscale code field.
        /// </summary>
        /// <value>
        /// The name of the pays residence fiscale code field.
        /// </value>
        public string PaysResidenceFiscaleCodeFieldName
        {
            get => (string)this.GetValue(PaysResidenceFiscaleCodeFieldNameProperty);

            set => this.SetValue(PaysResidenceFiscaleCodeFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [validation effectuee].
        /// </summary>
        /// <value>
        /// <c>true</c> if [validation effectuee]; otherwise, <c>false</c>.
        /// </value>
        public bool ValidationEffectuee
        {
            get => (bool)this.GetValue(ValidationEffectueeProperty);

            set => this.SetValue(ValidationEffectueeProperty, value);
        }

        /// <summary>
        /// Gets or sets the ville code.
        /// </summary>
        /// <value>
        /// The ville code.
        /// </value>
        public object VilleCode
        {
            get => this.GetValue(VilleCodeProperty);

            set => this.SetValue(VilleCodeProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the ville code field.
        /// </summary>
        /// <value>
        /// The name of the ville code field.
        /// </value>
        public string VilleCodeFieldName
        {
            get => (string)this.GetValue(VilleCodeFieldNameProperty);

            set => this.SetValue(VilleCodeFieldNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the ville saisie.
        /// </summary>
        /// <value>
        /// The ville saisie.
        /// </value>
        public object VilleSaisie
        {
            get => this.GetValue(VilleSaisieProperty);

            set => this.SetValue(VilleSaisieProperty, value);
        }

        /// <summary>
        /// Gets or sets the name of the ville saisie field.
        /// </summary>
        /// <value>
        /// The name of the ville saisie field.
        /// </value>
        public string VilleSaisieFieldName
        {
            get => (string)this.GetValue(VilleSaisieFieldNameProperty);

            set => this.SetValue(VilleSaisieFieldNameProperty, value);
        }

        /// <summary>
        /// Pushes the newly selected city to its binding source as soon as it changes, rather than
        /// waiting for the binding's own update trigger, so the model sees the choice at once.
        /// </summary>
        private static void GestionRechercheVilleResultatSelectionneCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared, so it only acts when the changed object really is
            // this view.
            if (d is TiersAdresseView control)
            {
                // This is null when the property is set directly instead of through a binding. The
                // null-conditional call then does nothing.
                var bindingExpression = control.GetBindingExpression(e.Property);
                bindingExpression?.UpdateSource();
            }
        }

        /// <summary>
        /// Raises the <see cref="E:VilleAutoCompleteLostFocus" /> event.
        /// </summary>
        protected void OnVilleAutoCompleteLostFocus()
        {
            // This view is given as the source, so outer handlers see it rather than the inner
            // control that lost focus.
            this.RaiseEvent(new RoutedEventArgs(VilleAutoCompleteLostFocusEvent, this));
        }

        /// <summary>
        /// Relays the inner postcode/city control's lost-focus event as this view's own
        /// VilleAutoCompleteLostFocus, so hosts only subscribe here.
        /// </summary>
        private void CodePostalVilleView_OnVilleAutoCompleteLostFocus(object sender, RoutedEventArgs e)
        {
            this.OnVilleAutoCompleteLostFocus();
        }
    }
}
