// Stand-in for Telerik's RadMaskedTextBox (Telerik RadControls for WPF are not served):
// a WPF TextBox that shapes its text with a Mask, lets ValueChanging refuse an edit and keeps
// Value in step with the text. Only the members that the project uses.
//
// Mask placeholders: 0 # 9 a digit, L ? a letter, A a a letter or digit, & C any character;
// every other mask character is a literal that the box writes itself. Without a Mask, the text
// is taken as typed and Value is that text. With a Mask, Value is the characters typed into the
// placeholders (the literals left out) and MaskedText is the shaped text. Empty text gives a
// null Value.
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadMaskedTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(RadMaskedTextBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
            "Mask",
            typeof(string),
            typeof(RadMaskedTextBox),
            new PropertyMetadata(string.Empty, OnMaskPropertyChanged));

        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register(
            "MaskType",
            typeof(MaskType),
            typeof(RadMaskedTextBox),
            new PropertyMetadata(MaskType.Standard));

        /// <summary>True while the box writes its own text, so that the write is not taken as an edit.</summary>
        private bool writingText;

        /// <summary>True while an accepted edit writes Value, so that Value does not rewrite the text.</summary>
        private bool writingValueFromText;

        /// <summary>The last text accepted, restored when ValueChanging refuses an edit.</summary>
        private string acceptedText = string.Empty;

        public event EventHandler<RadRoutedEventArgs> ValueChanged;

        public event EventHandler<RadMaskedTextBoxValueChangingEventArgs> ValueChanging;

        public object Value
        {
            get { return this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public string Mask
        {
            get { return (string)this.GetValue(MaskProperty); }
            set { this.SetValue(MaskProperty, value); }
        }

        public MaskType MaskType
        {
            get { return (MaskType)this.GetValue(MaskTypeProperty); }
            set { this.SetValue(MaskTypeProperty, value); }
        }

        /// <summary>The text as the box shows it, literals of the mask included.</summary>
        public string MaskedText
        {
            get { return this.Text ?? string.Empty; }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            if (this.writingText)
            {
                return;
            }

            string typed;
            var masked = this.ApplyMask(this.Text ?? string.Empty, out typed);

            var changing = new RadMaskedTextBoxValueChangingEventArgs(masked);
            var changingHandler = this.ValueChanging;
            if (changingHandler != null)
            {
                changingHandler(this, changing);
            }

            if (changing.Handled)
            {
                this.WriteText(this.acceptedText);
                return;
            }

            this.WriteText(masked);

            this.writingValueFromText = true;
            try
            {
                this.Value = typed.Length == 0 ? null : typed;
            }
            finally
            {
                this.writingValueFromText = false;
            }
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (RadMaskedTextBox)d;

            if (!box.writingValueFromText)
            {
                string typed;
                box.WriteText(box.ApplyMask(e.NewValue != null ? e.NewValue.ToString() : string.Empty, out typed));
            }

            var changedHandler = box.ValueChanged;
            if (changedHandler != null)
            {
                changedHandler(box, new RadRoutedEventArgs());
            }
        }

        private static void OnMaskPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (RadMaskedTextBox)d;
            string typed;
            box.WriteText(box.ApplyMask(box.Value != null ? box.Value.ToString() : string.Empty, out typed));
        }

        /// <summary>Shows the text without taking it as an edit, and remembers it as accepted.</summary>
        private void WriteText(string text)
        {
            this.acceptedText = text;

            if (string.Equals(this.Text, text, StringComparison.Ordinal))
            {
                return;
            }

            var caret = this.CaretIndex;
            this.writingText = true;
            try
            {
                this.Text = text;
            }
            finally
            {
                this.writingText = false;
            }

            this.CaretIndex = Math.Min(caret, text.Length);
        }

        /// <summary>
        /// Shapes the input with the mask: each placeholder takes the next input character that
        /// fits it (the others are dropped), each literal is written as is (and skipped in the input
        /// when it is there). Stops when the input or the mask runs out. Gives the characters taken
        /// by the placeholders in <paramref name="typed"/>.
        /// </summary>
        private string ApplyMask(string input, out string typed)
        {
            var mask = this.Mask;
            if (string.IsNullOrEmpty(mask))
            {
                typed = input;
                return input;
            }

            var masked = new StringBuilder();
            var placeholders = new StringBuilder();
            var i = 0;

            for (var j = 0; j < mask.Length && i < input.Length; j++)
            {
                var m = mask[j];

                if (!IsPlaceholder(m))
                {
                    masked.Append(m);
                    if (input[i] == m)
                    {
                        i++;
                    }

                    continue;
                }

                while (i < input.Length && !Fits(m, input[i]))
                {
                    i++;
                }

                if (i == input.Length)
                {
                    break;
                }

                masked.Append(input[i]);
                placeholders.Append(input[i]);
                i++;
            }

            typed = placeholders.ToString();
            return masked.ToString();
        }

        private static bool IsPlaceholder(char m)
        {
            return "0#9L?Aa&C".IndexOf(m) >= 0;
        }

        private static bool Fits(char m, char c)
        {
            switch (m)
            {
                case '0':
                case '#':
                case '9':
                    return char.IsDigit(c);
                case 'L':
                case '?':
                    return char.IsLetter(c);
                case 'A':
                case 'a':
                    return char.IsLetterOrDigit(c);
                default:
                    return true;
            }
        }
    }
}
