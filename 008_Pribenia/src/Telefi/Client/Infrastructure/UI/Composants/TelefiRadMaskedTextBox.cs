namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;

    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    using Pribenia.Telefi.Client.Infrastructure.UI.Converters;

    using Telerik.Windows;
    using Telerik.Windows.Controls;

    /// <summary>
    /// Composant de saisie standardisé de type Bandeau (utilisé dans le composant de recherche)
    /// </summary>
    public class TelefiRadMaskedTextBox : RadMaskedTextBox
    {
        /// <summary>
        /// Expression réglière de validation des saisie utilisateus
        /// </summary>
        private string Pattern = ".$";

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="CustomRegexProperty" />.
        /// </summary>
        public static readonly DependencyProperty CustomRegexProperty =
            DependencyProperty.Register("CustomRegex", typeof(string), typeof(TelefiRadMaskedTextBox),
                                        new UIPropertyMetadata(".$"));

        /// <summary>
        /// Spécifie le nombre maximum de chiffre pour les shartos et entier.
        /// </summary>
        public static readonly DependencyProperty MaxDigitProperty =
            DependencyProperty.Register("MaxDigit", typeof(int), typeof(TelefiRadMaskedTextBox),
                                        new UIPropertyMetadata(2));

        /// <summary>
        /// Spécifie le nombre maximum de caractère dans la zone de saisie.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(TelefiRadMaskedTextBox),
                                        new UIPropertyMetadata(0));

        /// <summary>
        /// Spécifie le nombre maximum de chiffre pour les shartos et entier.
        /// </summary>
        public static readonly DependencyProperty MaxUniteProperty =
            DependencyProperty.Register("MaxUnite", typeof(int), typeof(TelefiRadMaskedTextBox),
                                        new UIPropertyMetadata(6));

        /// <summary>
        /// Identifie la propriété de dépendance <see cref="TypeProperty" />.
        /// </summary>
        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(TelefiRadMaskedTextBoxType), typeof(TelefiRadMaskedTextBox),
                                        new FrameworkPropertyMetadata(TelefiRadMaskedTextBoxType.None));

        /// <summary>
        /// Spécifie le libellé de l'unité utilisée dans la zone de saisie.
        /// </summary>
        public static readonly DependencyProperty UniteProperty = DependencyProperty.Register(
            "Unite",
            typeof(string),
            typeof(TelefiRadMaskedTextBox),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Spécifie la valeur mimimum pour les entiers
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
            "MinValue",
            typeof(int),
            typeof(TelefiRadMaskedTextBox),
            new UIPropertyMetadata(0));

        /// <summary>
        /// Spécifie la valeur maximum pour les entiers
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
            "MaxValue",
            typeof(int),
            typeof(TelefiRadMaskedTextBox),
            new UIPropertyMetadata(int.MaxValue));

        public static readonly DependencyProperty ValueMaskProperty = DependencyProperty.Register(
            "ValueMask",
            typeof(string),
            typeof(TelefiRadMaskedTextBox),
            new PropertyMetadata(ValueMaskChanged));

        #region Constructeurs

        /// <summary>
        /// Nouvelle instance de la classe <see cref="TelefiRadMaskedTextBox"/>
        /// </summary>
        public TelefiRadMaskedTextBox()
        {
            // The handlers run from construction onward. Until OnInitialized sets Pattern, edits
            // are checked against ".$".
            this.ValueChanged += this.OnValueChanged;
            this.ValueChanging += this.OnValueChanging;
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Gets or sets a value indicating the regex to validate the Value of the TelefiTextBox.
        /// </summary>
        public string CustomRegex
        {
            get
            {
                return (string)this.GetValue(CustomRegexProperty);
            }
            set
            {
                this.SetValue(CustomRegexProperty, value);
            }
        }

        /// <summary>
        /// Gets Or sets Le nombre maximum de chiffre pour les shartos et entier
        /// </summary>
        public int MaxDigit
        {
            get
            {
                return (int)this.GetValue(MaxDigitProperty);
            }
            set
            {
                this.SetValue(MaxDigitProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Le nombre maximum de caractère dans la zone de saisie.
        /// </summary>
        public int MaxLength
        {
            get
            {
                return (int)this.GetValue(MaxLengthProperty);
            }
            set
            {
                this.SetValue(MaxLengthProperty, value);
            }
        }

        /// <summary>
        /// Gets Or sets la valeur minimum pour les entiers
        /// </summary>
        public int MinValue
        {
            get
            {
                return (int)this.GetValue(MinValueProperty);
            }
            set
            {
                this.SetValue(MinValueProperty, value);
            }
        }

        /// <summary>
        ///  Gets Or sets la valeur maximum pour les entiers
        /// </summary>
        public int MaxValue
        {
            get
            {
                return (int)this.GetValue(MaxValueProperty);
            }
            set
            {
                this.SetValue(MaxValueProperty, value);
            }
        }

        /// <summary>
        /// Gets ou sets Le nombre maximum de chiffre pour les shartos et entier
        /// </summary>
        public int MaxUnite
        {
            get
            {
                return (int)this.GetValue(MaxUniteProperty);
            }

            set
            {
                this.SetValue(MaxUniteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Type des données saisies
        /// </summary>
        public TelefiRadMaskedTextBoxType Type
        {
            get
            {
                return (TelefiRadMaskedTextBoxType)this.GetValue(TypeProperty);
            }

            set
            {
                this.SetValue(TypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets le libellé de l'unité
        /// </summary>
        public string Unite
        {
            get
            {
                return (string)this.GetValue(UniteProperty);
            }

            set
            {
                this.SetValue(UniteProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets The value mask.
        /// </summary>
        public string ValueMask
        {
            get
            {
                // Convert.ToString turns a null value into an empty string, so this getter never
                // returns null.
                return Convert.ToString(this.GetValue(ValueMaskProperty));
            }

            set
            {
                this.SetValue(ValueMaskProperty, value);
            }
        }
        #endregion Propriétés


        #region Méthodes

        /// <summary>
        /// Value changed
        /// </summary>
        /// <param name="d">The dependency object.</param>
        /// <param name="e">The event.</param>
        private static void ValueMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (TelefiRadMaskedTextBox)d;

            if (!Equals(e.OldValue, e.NewValue))
            {
                // Writing Value raises ValueChanged, which writes ValueMask back. The comparison
                // stops the round trip once both hold the same value.
                textBox.Value = e.NewValue;
            }
        }

        /// <summary>
        /// The on value changing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void OnValueChanging(object sender, RadMaskedTextBoxValueChangingEventArgs e)
        {
            // Null masked text is treated as empty so that the regex and Length calls have a
            // string to work on.
            var newValue = e.NewMaskedText != null ? e.NewMaskedText : string.Empty;

            if (this.Type == TelefiRadMaskedTextBoxType.Double || this.Type == TelefiRadMaskedTextBoxType.DoubleNullable
                || this.Type == TelefiRadMaskedTextBoxType.DoubleEnablePourcent
                || this.Type == TelefiRadMaskedTextBoxType.DoubleEnablePourcentNullable
                || this.Type == TelefiRadMaskedTextBoxType.Entier
                || this.Type == TelefiRadMaskedTextBoxType.EntierNullable)
            {
                // The group separator of the UI culture and the percent sign are removed, so that
                // only digits and the decimal separator are counted against Pattern and MaxLength.
                newValue = newValue.Replace(CultureInfoManager.CurrentCultureInfoUI.NumberFormat.NumberGroupSeparator, string.Empty).Replace("%", string.Empty);
            }

            // Setting Handled to true refuses the edit. The edit is refused when the text fails
            // Pattern or, when MaxLength is positive, when it is longer than MaxLength.
            e.Handled = !Regex.IsMatch(newValue, this.Pattern, RegexOptions.ExplicitCapture | RegexOptions.Singleline)
                        || (this.MaxLength > 0 && newValue.Length > this.MaxLength);

            var value = 0;
            // The range check applies only to Entier, not to EntierNullable. Empty text, or a
            // number too large for int, fails TryParse and skips the check.
            if (!e.Handled && this.Type == TelefiRadMaskedTextBoxType.Entier && int.TryParse(newValue, out value))
            {
                e.Handled = value > this.MaxValue || value < this.MinValue;
            }
        }

        /// <summary>
        /// OnInitialized
        /// </summary>
        /// <param name="e">The EventArgs</param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // The Value binding is rebuilt so that every value passes through
            // ConverterServicesConverter with the Type name as its parameter. Only Path, Mode,
            // UpdateSourceTrigger, StringFormat and the source settings are copied. Any converter,
            // validation rule or fallback on the original binding is dropped.
            var binding = BindingOperations.GetBinding(this, ValueProperty);

            if (binding != null)
            {
                var newbinding = new Binding
                {
                    Converter = new ConverterServicesConverter(),
                    ConverterParameter = this.Type.ToString(),
                    Path = binding.Path,
                    Mode = binding.Mode,
                    UpdateSourceTrigger = binding.UpdateSourceTrigger,
                    StringFormat = binding.StringFormat
                };

                // A WPF Binding accepts only one of Source, RelativeSource and ElementName and
                // throws if more than one is set, so each is copied only when present.
                if (binding.Source != null)
                {
                    newbinding.Source = binding.Source;
                }

                if (binding.RelativeSource != null)
                {
                    newbinding.RelativeSource = binding.RelativeSource;
                }

                if (binding.ElementName != null)
                {
                    newbinding.ElementName = binding.ElementName;
                }

                BindingOperations.SetBinding(this, ValueProperty, newbinding);
            }

            // Without ^, the pattern ".$" matches any text with at least one character (Singleline
            // lets the dot match a newline), so only empty text is refused. Pattern holds the same
            // value before this method runs.
            var pattern = ".$";

            // CustomRegex survives only for types that have no case in the switch below. Every
            // listed case overwrites it.
            if (!string.IsNullOrEmpty(this.CustomRegex))
            {
                pattern = this.CustomRegex;
            }

            switch (this.Type)
            {
                case TelefiRadMaskedTextBoxType.AlphaNumeric:
                    this.MaskType = MaskType.Standard;
                    // Only uppercase letters are listed, so lowercase input is refused.
                    pattern = @"^[A-Z0-9\- &]*$";
                    break;
                case TelefiRadMaskedTextBoxType.Double:
                case TelefiRadMaskedTextBoxType.DoubleCustomDigit:
                case TelefiRadMaskedTextBoxType.DoubleNullable:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^\d{0,MaxUnite}((,|\.)(\d{0,MaxDigit})?)?$";
                    // One extra character is reserved for the decimal separator. With the
                    // defaults, 6 + 2 + 1 = 9 characters.
                    this.MaxLength = this.MaxUnite + this.MaxDigit + 1;
                    break;
                case TelefiRadMaskedTextBoxType.DoubleEnablePourcent:
                case TelefiRadMaskedTextBoxType.DoubleEnablePourcentNullable:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^\d{0,MaxUnite}((,|\.)(\d{0,MaxDigit})?)?(%)?$";
                    // The cap leaves no room for the percent sign. OnValueChanging removes it
                    // before comparing lengths.
                    this.MaxLength = this.MaxUnite + this.MaxDigit + 1;
                    break;
                case TelefiRadMaskedTextBoxType.Entier:
                case TelefiRadMaskedTextBoxType.EntierNullable:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^\d{0,MaxUnite}$";
                    this.MaxLength = this.MaxUnite;
                    break;
                case TelefiRadMaskedTextBoxType.Letters:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^[A-Z\- ]*$";
                    break;
                case TelefiRadMaskedTextBoxType.None:
                    this.MaskType = MaskType.Standard;
                    pattern = ".*";
                    break;
                case TelefiRadMaskedTextBoxType.DateTime:
                case TelefiRadMaskedTextBoxType.DateTimeNullable:
                    // MaskType is left at whatever was set before; only the mask changes.
                    this.Mask = "##/##/####";
                    pattern = ".*";
                    break;
                case TelefiRadMaskedTextBoxType.Email:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^[\w-\.@]*$";
                    break;
                case TelefiRadMaskedTextBoxType.TelephoneFrançais:
                    this.MaskType = MaskType.Standard;
                    this.Mask = "## ## ## ## ##";
                    // This pattern has no anchors and allows zero digits, so it matches any text.
                    // The mask alone shapes the input.
                    pattern = @"\d{0,10}";
                    break;
                case TelefiRadMaskedTextBoxType.Digit:
                    this.MaskType = MaskType.Standard;
                    pattern = @"^[0-9]*$";
                    break;
                case TelefiRadMaskedTextBoxType.Immatriculation:
                    pattern = ".*";
                    this.Mask = "LL-000-LL";
                    break;
            }

            // Each type's pattern is written with the words MaxUnite and MaxDigit as placeholders,
            // and they are replaced here with the current numbers. With the defaults 6 and 2, the
            // Double pattern becomes ^\d{0,6}((,|\.)(\d{0,2})?)?$. The values are read only once,
            // at initialization, so later changes to MaxUnite or MaxDigit do not affect Pattern.
            pattern = pattern.Replace("MaxUnite", this.MaxUnite.ToString()).Replace("MaxDigit", this.MaxDigit.ToString());
            this.Pattern = pattern;
        }

        /// <summary>
        /// The on got keyboard focus.
        /// </summary>
        /// <param name="e">The event.</param>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);

            // Text is left-aligned while editing and right-aligned otherwise.
            this.TextAlignment = TextAlignment.Left;
        }

        /// <summary>
        /// The on lost keyboard focus.
        /// </summary>
        /// <param name="e">The event.</param>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);

            this.TextAlignment = TextAlignment.Right;
        }

        /// <summary>
        /// Value changed
        /// </summary>
        /// <param name="sender">The dependency object.</param>
        /// <param name="e">The event.</param>
        protected virtual void OnValueChanged(object sender, RadRoutedEventArgs e)
        {
            var value = string.Empty;
            // For phone and IBAN types, ValueMask receives Value rather than the displayed text.
            // Other types receive MaskedText as shown.
            if (this.Type == TelefiRadMaskedTextBoxType.TelephoneFrançais || this.Type == TelefiRadMaskedTextBoxType.Iban
                || this.Type == TelefiRadMaskedTextBoxType.IbanFr)
            {
                value = this.Value != null ? this.Value.ToString() : string.Empty;
            }
            else
            {
                value = this.MaskedText;
            }

            this.ValueMask = value;
        }
        #endregion
    }
}
