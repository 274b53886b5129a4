/*
 * A WPF text box that filters typed characters by its Type: digits only, digits with a single
 * punctuation mark, letters, punctuation or symbols. OnPreviewTextInput blocks a keystroke by
 * marking the input as handled. OnTextChanged recomputes the shared _hasPonctuation flag that the
 * preview step reads. Numeric and decimal kinds align left while focused and right after focus
 * leaves. Decimal kinds also rewrite both '.' and ',' to the UI culture's decimal separator when
 * focus leaves.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public class FilteredTextBox : TextBox, INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty UniteProperty = 
            DependencyProperty.Register("Unite", typeof(string), typeof(FilteredTextBox), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to Letters, so a box without a Type only accepts letters.
        /// </summary>
        public static readonly DependencyProperty TypeProperty = 
            DependencyProperty.Register("Type", typeof(FilteredTextBoxType), typeof(FilteredTextBox), new FrameworkPropertyMetadata(FilteredTextBoxType.Letters));

        /// <summary>
        /// Defaults to 2.
        /// </summary>
        public static readonly DependencyProperty MaxDigitProperty = 
            DependencyProperty.Register("MaxDigit", typeof(int), typeof(FilteredTextBox), new UIPropertyMetadata(2));

        /// <summary>
        /// True once a decimal box's text already holds a punctuation mark; while true, further
        /// punctuation keystrokes are rejected.
        /// </summary>
        private bool _hasPonctuation;

        #endregion

        #region Constructors

        static FilteredTextBox()
        {
            // Makes themes look up a style keyed on FilteredTextBox instead of reusing the TextBox
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (FilteredTextBox), new FrameworkPropertyMetadata(typeof (FilteredTextBox)));
        }

        public FilteredTextBox()
        {
        }

        #endregion

        #region Events

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region EventHandlers

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Mot vide par défaut.
            if (string.IsNullOrEmpty(Text))
            {
                e.Handled = true;
            }

            // Mise à jour du flag permettant de savoir si le montant du label contient déjà une ponctuation.
            if (Type == FilteredTextBoxType.Double || Type == FilteredTextBoxType.DoubleNullable)
            {
                // Recomputed after every change, including deletions, so removing the mark allows
                // one again. Only '.' and ',' count here, while OnPreviewTextInput counts any
                // punctuation.
                _hasPonctuation = (Text.Contains(".") || Text.Contains(","));
            }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            switch (Type)
            {
                case FilteredTextBoxType.Numeric:
                case FilteredTextBoxType.NumericNullable:
                case FilteredTextBoxType.Double:
                case FilteredTextBoxType.DoubleNullable:
                    // Left alignment while editing puts the caret and digits at the usual typing
                    // position.
                    TextAlignment = TextAlignment.Left;
                    break;
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            switch (Type)
            {
                case FilteredTextBoxType.Numeric:
                case FilteredTextBoxType.NumericNullable:
                    TextAlignment = TextAlignment.Right;
                    break;
                case FilteredTextBoxType.Double:
                case FilteredTextBoxType.DoubleNullable:
                    TextAlignment = TextAlignment.Right;
                    // Example: with a ',' separator, "3.5" becomes "3,5". Setting Text raises
                    // OnTextChanged, which refreshes the flag.
                    var separator = CultureInfoManager.CurrentCultureInfoUI.NumberFormat.NumberDecimalSeparator;
                    Text = Text.Replace(",", separator).Replace(".", separator);
                    break;
            }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            base.OnPreviewTextInput(e);
            // Each character of the composed text is tested. Once Handled is true, the whole input
            // is dropped, not just that character.
            foreach (var car in e.Text)
            switch (Type)
            {
                case FilteredTextBoxType.Numeric:
                case FilteredTextBoxType.NumericNullable:
                    if (!char.IsDigit(car))
                    {
                        e.Handled = true;
                    }
                    break;
                case FilteredTextBoxType.Double:
                case FilteredTextBoxType.DoubleNullable:
                    // char.IsPunctuation also accepts marks such as '-' or '!', not only '.' and
                    // ','.
                    if (!(char.IsDigit(car) || char.IsPunctuation(car)))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // Example: for text "12", typing ',' passes and sets the flag, so a second
                        // ',' is rejected.
                        if (_hasPonctuation && char.IsPunctuation(car))
                        {
                            e.Handled = true;
                        }
                        if (!_hasPonctuation)
                        {
                            // Setting the flag here also catches a second mark within the same
                            // composed text, before OnTextChanged runs.
                            _hasPonctuation = char.IsPunctuation(car);
                        }
                    }
                    break;
                case FilteredTextBoxType.Letters:
                    // Spaces, digits and punctuation are all rejected in this mode.
                    if (!char.IsLetter(car))
                    {
                        e.Handled = true;
                    }
                    break;
                case FilteredTextBoxType.Punctuation:
                    if (!char.IsPunctuation(car))
                    {
                        e.Handled = true;
                    }
                    break;
                case FilteredTextBoxType.Symbol:
                    if (!char.IsSymbol(car))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        #endregion

        #region Properties

        public int MaxDigit
        {
            get { return (int) GetValue(MaxDigitProperty); }
            set { SetValue(MaxDigitProperty, value); }
        }

        /// <summary>
        /// Read on every keystroke and focus change, so changing it at runtime takes effect on the
        /// next input.
        /// </summary>
        public FilteredTextBoxType Type
        {
            get { return (FilteredTextBoxType) GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        public string Unite
        {
            get { return (string) GetValue(UniteProperty); }
            set { SetValue(UniteProperty, value); }
        }
        #endregion
    }
}
