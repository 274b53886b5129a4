namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Views.GestionTiers.Commun
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TiersTelFixeMobileMailView.xaml
    /// </summary>
    public partial class TiersTelFixeMobileMailView : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the XAML tree. Call it before any dependency property
        /// bindings take effect.
        /// </summary>
        public TiersTelFixeMobileMailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Contenu du champ eMail
        /// </summary>
        public object EMail
        {
            get { return GetValue(EMailProperty); }
            set { SetValue(EMailProperty, value); }
        }

        /// <summary>
        /// Holds the e-mail text. Bind it together with EMailFieldName so that validation errors on
        /// Model can be matched to this field.
        /// </summary>
        public static readonly DependencyProperty EMailProperty =
            DependencyProperty.Register("EMail", typeof(string), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));

        /// <summary>
        /// Nom du champ eMail (pour la validation)
        /// </summary>
        public string EMailFieldName
        {
            get { return (string)GetValue(EMailFieldNameProperty); }
            set { SetValue(EMailFieldNameProperty, value); }
        }

        /// <summary>
        /// This is the property name on Model whose validation errors belong to the e-mail box. If
        /// it is left null, no field name is supplied to match errors against.
        /// </summary>
        public static readonly DependencyProperty EMailFieldNameProperty =
            DependencyProperty.Register("EMailFieldName", typeof(string), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));

        /// <summary>
        /// Modele de donnée contenant la validation pour TelFix, TelMobile et eMail
        /// </summary>
        public ModelAbstractBase Model
        {
            get { return (ModelAbstractBase)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Model carries the validation for the landline, mobile and e-mail fields. The three
        /// *FieldName properties name its members, so they must match property names on this
        /// object.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(ModelAbstractBase), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));

        /// <summary>
        /// Contenu du champ TelFix
        /// </summary>
        public string TelFix
        {
            get { return (string)GetValue(TelFixProperty); }
            set { SetValue(TelFixProperty, value); }
        }

        /// <summary>
        /// Holds the landline text. It is paired with TelFixFieldName for validation on Model.
        /// </summary>
        public static readonly DependencyProperty TelFixProperty =
            DependencyProperty.Register("TelFix", typeof(string), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));

        /// <summary>
        /// Nom du champ TelFix (pour la validation)
        /// </summary>
        public string TelFixFieldName
        {
            get { return (string)GetValue(TelFixFieldNameProperty); }
            set { SetValue(TelFixFieldNameProperty, value); }
        }

        /// <summary>
        /// This is the Model property name used to look up validation errors for the landline box.
        /// </summary>
        public static readonly DependencyProperty TelFixFieldNameProperty =
            DependencyProperty.Register("TelFixFieldName", typeof(string), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));
        
        /// <summary>
        /// Contenu du champ TelMobile
        /// </summary>
        public string TelMobile
        {
            get { return (string)GetValue(TelMobileProperty); }
            set { SetValue(TelMobileProperty, value); }
        }
        /// <summary>
        /// Holds the mobile number. It is paired with TelMobileFieldName for validation on Model.
        /// </summary>
        public static readonly DependencyProperty TelMobileProperty =
            DependencyProperty.Register("TelMobile", typeof(object), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));

        /// <summary>
        /// Nom du champ TelMobile (pour la validation)
        /// </summary>
        public string TelMobileFieldName
        {
            get { return (string)GetValue(TelMobileFieldNameProperty); }
            set { SetValue(TelMobileFieldNameProperty, value); }
        }
        /// <summary>
        /// This is the Model property name used to look up validation errors for the mobile box.
        /// </summary>
        public static readonly DependencyProperty TelMobileFieldNameProperty =
            DependencyProperty.Register("TelMobileFieldName", typeof(string), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(null));
       
        /// <summary>
        /// Flag indiquant si la validation des champs Tel Fix, Tel mobile et E mail à été effectuée
        /// </summary>
        public bool ValidationEffectuee
        {
            get { return (bool)GetValue(ValidationEffectueeProperty); }
            set { SetValue(ValidationEffectueeProperty, value); }
        }

        /// <summary>
        /// The parent sets this to say whether landline, mobile and e-mail validation has already
        /// run.
        /// </summary>
        public static readonly DependencyProperty ValidationEffectueeProperty =
            DependencyProperty.Register("ValidationEffectuee", typeof(bool), typeof(TiersTelFixeMobileMailView), new PropertyMetadata(false));
    }
}
